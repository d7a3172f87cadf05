/*
 * Progress callback signature: the current index against the total size, both long.
 */
namespace Spectrophotometer
{
    public delegate void ProgressBarEventHandler(long totalSize, long currentIndex);
}
