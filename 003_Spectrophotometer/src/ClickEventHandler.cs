/*
 * Declares a callback signature that carries a connection name together with a measurement result.
 */
using Spectrophotometer.Entitys;

namespace Spectrophotometer
{
    public delegate void ClickEventHandler(string connectName, MeasureResult measureResult);
}
