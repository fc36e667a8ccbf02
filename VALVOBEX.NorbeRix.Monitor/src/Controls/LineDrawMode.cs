namespace VALVOBEX.NorbeRix.Monitor.Controls
{
    /// <summary>
    /// What a stroke on the grid editor surface does: draw the mask line or erase it.
    /// </summary>
    public enum LineDrawMode
    {
        Draw,
        Erase
    }
}
