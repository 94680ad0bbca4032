// Stand-in for the VariableYofX signal container, which no registry serves: a y value per x value,
// with only the members that the module calls.

namespace NationalInstruments.HFPlatform.Signal
{
    public class VariableYofX<TX, TY>
    {
        public VariableYofX(string yName, string xName, TX[] x, TY[] y)
        {
            X = x;
            Y = y;
        }

        public TX[] X { get; }

        public TY[] Y { get; }
    }
}
