namespace Ixsato.Licence.Database.Enums
{
    /// <summary>
    /// Marked obsolete, so any use produces a compiler warning.
    /// </summary>
    [System.Obsolete("Should be replaced by the new rights management system")]
    public enum RoleType
    {
        Client = 0,

        Commercial = 1,

        Developper = 2,

        /// <summary>
        /// Administrateur général de l'organisation, peut rajouter d'autres admin
        /// </summary>
        Administrator = 3,

        SuperAdministrator = 4
    }
}
