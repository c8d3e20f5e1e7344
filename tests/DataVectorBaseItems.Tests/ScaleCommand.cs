/*
 * Provides a command for the replay tests. Run takes the curve of the first data holder in the
 * active container, reads its Y axis at index 0, multiplies each value by the constructor's
 * factor, writes the array back and marks the curve changed. Mode is not read, and an AppContext
 * that is not an IAppContext makes the cast throw.
 */
using CommandInterfaces;
using DataVectorInterfaces;

namespace DataVectorBaseItems.Tests
{
    /// <summary>
    /// An application command: scales the Y values of the active container's first curve.
    /// </summary>
    internal class ScaleCommand : ICommandInterface
    {
        private double m_Factor;

        public ScaleCommand(double Factor)
        {
            m_Factor = Factor;
        }

        public bool Run(RunModes Mode, object AppContext)
        {
            IDataVector Curve = ((IAppContext)AppContext).ContainerContext.GetActiveContainer().GetDataHolder(0).Data;
            IVectorAxis YAxis;
            double[] Values;
            Curve.GetAxisByIndex(0, out YAxis);
            YAxis.GetData(out Values);
            for (int i = 0; i < Values.Length; i++)
            {
                Values[i] *= m_Factor;
            }
            // The array is scaled in place and then passed back through SetData.
            YAxis.SetData(Values);
            Curve.HasChanged = true;
            return true;
        }
    }
}
