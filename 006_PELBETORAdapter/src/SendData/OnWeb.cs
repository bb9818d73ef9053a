namespace PELBETOR.Adapter.SendData
{
    /// <summary>
    /// Where a SelneRix database is hosted (sendSelneRix's list of connections).
    /// </summary>
    public enum OnWeb
    {
        Heroku,
        ElephantSQL
    }
}
