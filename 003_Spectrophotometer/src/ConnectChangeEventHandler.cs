/*
 * Declares a callback that reports a connection name and whether it is connected.
 */
namespace Spectrophotometer
{
    public delegate void ConnectChangeEventHandler(string connectName, bool connected);
}
