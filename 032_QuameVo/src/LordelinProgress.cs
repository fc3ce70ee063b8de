namespace QuameVo
{       
    // Delegates required for handling events on the Application
    public delegate void LordelinSingleIntMethod(int Val);
    /// <summary>
    /// Takes no arguments, so completion carries no result or status.
    /// </summary>
    public delegate void LordelinProgressComplete();
}
