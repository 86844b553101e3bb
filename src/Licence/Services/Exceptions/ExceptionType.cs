using System;
using System.Net;

namespace Ixsato.Licence.Services.Exceptions
{
    /// <summary>
    /// Codes des exceptions.
    /// </summary>
    /// <remarks>
    /// http://stackoverflow.com/questions/825542/on-which-enum-variants-do-enum-to-string-derivations-work-on.
    /// </remarks>
    public enum ExceptionType
    {
        /// <summary>
        /// 400. Requête incorrrecte.
        /// The attribute marks this member as the default for status 400. The codes are grouped by
        /// hundreds: 0 to 23 are 400.
        /// </summary>
        [DefaultExceptionType((int)HttpStatusCode.BadRequest)]
        BadRequestException_Default = 0,

        /// <summary>
        /// 400. Un des arguments n'est pas correct.
        /// </summary>
        BadRequestException_ArgumentInvalid = 1,

        /// <summary>
        /// 400. Un des arguments est null.
        /// </summary>
        BadRequestException_ArgumentNull = 2,

        /// <summary>
        /// 400. Les dates sont incorrectes.
        /// </summary>
        BadRequestException_BorrowLicenceDate = 3,

        /// <summary>
        /// 400. Emprunt impossible dans la période de validité de la commande.
        /// </summary>
        BadRequestException_BorrowSharedLicenceIsOutOrderExpiration = 4,

        /// <summary>
        /// 400. Emprunt impossible dans la période de validité de la licence.
        /// </summary>
        BadRequestException_BorrowSharedLicenceIsOutTokenExpiration = 5,

        /// <summary>
        /// 400. Compte incorrect.
        /// </summary>
        BadRequestException_InvalidAccount = 6,

        /// <summary>
        /// 400. Mail incorrect.
        /// </summary>
        BadRequestException_InvalidEmail = 7,

        /// <summary>
        /// 400. Langue incorrecte.
        /// </summary>
        BadRequestException_InvalidLanguageCode = 8,

        /// <summary>
        /// 400. Invalide login.
        /// </summary>
        BadRequestException_InvalidLicence = 9,

        /// <summary>
        /// 400. Mot de passe incorrect.
        /// </summary>
        BadRequestException_InvalidPassword = 10,

        /// <summary>
        /// 400. Validité du mot de passe invalide.
        /// </summary>
        BadRequestException_InvalidPasswordCondition = 11,

        /// <summary>
        /// 400. Lien entre package et application déjà existant.
        /// </summary>
        BadRequestException_PackageApplicationLinkAlreadyExist = 12,

        /// <summary>
        /// 400. Package n'accepte pas le type de licence.
        /// </summary>
        BadRequestException_PackageNotAcceptLicenceType = 13,

        /// <summary>
        /// 400. Utilisateur déjà présent dans la base de donnée.
        /// </summary>
        BadRequestException_UserAlreadyExist = 14,

        /// <summary>
        /// 400.
        /// </summary>
        BadRequestException_InvalidOrderDate = 15,

        /// <summary>
        /// 400.
        /// </summary>
        BadRequestException_UnsupportedApiVersion = 16,

        /// <summary>
        /// 400. La clef d'authentification est invalide.
        /// </summary>
        BadRequestException_InvalidApiKey = 17,

        /// <summary>
        /// 400. La clef d'authentification ne peut pas être utilisée sans l'identifiant materiel.
        /// </summary>
        BadRequestException_ApiKeyHardwareIdRequired = 18,

        /// <summary>
        /// 400. Le sous-groupe n'est pas valide.
        /// </summary>
        BadRequestException_InvalidSubGroup = 19,

        /// <summary>
        /// 400. Un sous-groupe avec ce nom fait déjà parti des sous-groupes de ce compte.
        /// </summary>
        BadRequestException_SubGroupAlreadyExist = 20,

        /// <summary>
        /// 400. Un sous-utilisateur avec ce nom fait déjà parti des utilisateurs de ce compte.
        /// </summary>
        BadRequestException_SubUserAlreadyExist = 21,

        /// <summary>
        /// 400. Les informations d'accès sont invalides.
        /// </summary>
        BadRequestException_InvalidRightAccess = 22,

        /// <summary>
        /// 400. Le client n'est pas d'accord avec les conditions d'utilisation.
        /// </summary>
        BadRequestException_userAgreement_GDPR_NotAccepted = 23,

        /// <summary>
        /// 401. Non autorisé.
        /// The attribute marks this member as the default for status 401, and the 200 range covers
        /// the 401 codes.
        /// </summary>
        [DefaultExceptionType((int)HttpStatusCode.Unauthorized)]
        UnauthorizedException_Default = 200,

        /// <summary>
        /// 401. Limite de licences minimum atteinte.
        /// </summary>
        UnauthorizedException_AllLicenceAreUsed = 201,

        /// <summary>
        /// 401. Accès interdit.
        /// </summary>
        UnauthorizedException_CredentialsError = 202,

        /// <summary>
        /// 401. Limite d'appareils atteinte.
        /// </summary>
        UnauthorizedException_DeviceLimit = 203,

        /// <summary>
        /// 401. Limite du nombre de commandes atteinte.
        /// </summary>
        UnauthorizedException_OrderLimitLicence = 204,

        /// <summary>
        /// 401. Le mode de connexion web n'est pas valide avec une clé d'application.
        /// </summary>
        UnauthorizedException_InvalidConnectionType = 205,

        /// <summary>
        /// 401. La clef ciblé sur un utilisateur ne peut pas être utilisée pour l'éxécution d'une application.
        /// </summary>
        UnauthorizedException_InvalidTargetUserRole = 206,

        /// <summary>
        /// 404. Introuvable.
        /// The attribute marks this member as the default for status 404, and the 400 range covers
        /// the 404 codes. This makes NotFoundException_InvalidPackageId equal 404 by coincidence,
        /// not because of its status.
        /// </summary>
        [DefaultExceptionType((int)HttpStatusCode.NotFound)]
        NotFoundException_Default = 400,

        /// <summary>
        /// 404. Action expirée.
        /// </summary>
        NotFoundException_ActionExpired = 401,

        /// <summary>
        /// 404. Application introuvable.
        /// </summary>
        NotFoundException_InvalidApplicationId = 402,

        /// <summary>
        /// 404. Numéro de commande invalide.
        /// </summary>
        NotFoundException_InvalidOrderId = 403,

        /// <summary>
        /// 404. Package introuvable.
        /// </summary>
        NotFoundException_InvalidPackageId = 404,

        /// <summary>
        /// 404. Login introuvable.
        /// </summary>
        NotFoundException_InvalidUserId = 405,

        /// <summary>
        /// 404. Le login à expiré.
        /// </summary>
        NotFoundException_LicenceExpired = 406,

        /// <summary>
        /// 404. Licence introuvable.
        /// </summary>
        NotFoundException_NoLicence = 407,

        /// <summary>
        /// 404. Lien entre package et application introuvable.
        /// </summary>
        NotFoundException_PackageApplicationLink = 408,

        /// <summary>
        /// 404. Le nom de la clef API est invalide.
        /// </summary>
        NotFoundException_InvalidApiKeyName = 409,

        /// <summary>
        /// 404. Le groupe n'a pas pu être trouvé.
        /// </summary>
        NotFoundException_InvalidGroupId = 410,

        /// <summary>
        /// 404. L'organisation n'a pas pu être trouvé.
        /// </summary>
        NotFoundException_InvalidOrganizationId = 411,

        /// <summary>
        /// 404. L'identifiant materiel n'a pas pu être trouvé.
        /// </summary>
        NotFoundException_InvalidHardwareId = 412,

        /// <summary>
        /// 500. Erreur interne du serveur.
        /// The attribute marks this member as the default for status 500, and the 600 range covers
        /// the 500 codes. The numeric values are part of the contract shared with the server, so
        /// they must not be renumbered.
        /// </summary>
        [DefaultExceptionType((int)HttpStatusCode.InternalServerError)]
        InternalServerErrorException_Default = 600,

        /// <summary>
        /// Erreur interne de l'API.
        /// </summary>
        InternalServerErrorException_MethodError = 601
    }
}
