namespace PELBETOR
{
    /// <summary>
    /// Where an app-store or SelneRix server is hosted (015's server list, 006 sendSelneRix). Standing in
    /// namespace PELBETOR it is found before the static OnWeb lists of ClsPostgres.Heroku/ElephantSQL.
    /// </summary>
    public enum OnWeb
    {
        Heroku,
        ElephantSQL
    }
}
