namespace ZentaRa
{
    /// <summary>
    /// Represents the event that is raised when the an active server has being changed in the system server tracker store.
    /// </summary>
    public delegate void ActiveServerChangedEvent(uint srv);
}
