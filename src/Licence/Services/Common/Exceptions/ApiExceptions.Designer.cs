namespace Ixsato.Licence.Services.Common.Exceptions {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ApiExceptions {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ApiExceptions() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ixsato.Licence.Services.Common.Exceptions.ApiExceptions", typeof(ApiExceptions).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;appareil doit être dans un abonnement pour exercer cette action.
        /// </summary>
        internal static string BadRequestException_ApiKeyHardwareIdRequired {
            get {
                return ResourceManager.GetString("BadRequestException_ApiKeyHardwareIdRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à l&apos;un des arguments n&apos;est pas valide ..
        /// </summary>
        internal static string BadRequestException_ArgumentInvalid {
            get {
                return ResourceManager.GetString("BadRequestException_ArgumentInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à l&apos;un des arguments ne doit pas être nul ..
        /// </summary>
        internal static string BadRequestException_ArgumentNull {
            get {
                return ResourceManager.GetString("BadRequestException_ArgumentNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La licence doit être empruntée pour une période plus longue ..
        /// </summary>
        internal static string BadRequestException_BorrowLicenceDate {
            get {
                return ResourceManager.GetString("BadRequestException_BorrowLicenceDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le partage de licences fonctionne avec la propriété d&apos;ordre en termes d&apos;expiration..
        /// </summary>
        internal static string BadRequestException_BorrowSharedLicenceIsOutOrderExpiration {
            get {
                return ResourceManager.GetString("BadRequestException_BorrowSharedLicenceIsOutOrderExpiration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le partage de licences fonctionne avec la propriété de jeton d&apos;expiration .
        /// </summary>
        internal static string BadRequestException_BorrowSharedLicenceIsOutTokenExpiration {
            get {
                return ResourceManager.GetString("BadRequestException_BorrowSharedLicenceIsOutTokenExpiration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur de demande non gérée. Veuillez contacter l&apos;administrateur .
        /// </summary>
        internal static string BadRequestException_Default {
            get {
                return ResourceManager.GetString("BadRequestException_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un ou plusieurs comptes ne sont pas valides.
        /// </summary>
        internal static string BadRequestException_InvalidAccount {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clé API invalide.
        /// </summary>
        internal static string BadRequestException_InvalidApiKey {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidApiKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un ou plusieurs emails ne sont pas valides.
        /// </summary>
        internal static string BadRequestException_InvalidEmail {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La langue n&apos;existe pas..
        /// </summary>
        internal static string BadRequestException_InvalidLanguageCode {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidLanguageCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La clé de licence est incorrecte ou ne peut être utilisée pour l&apos;association.
        /// </summary>
        internal static string BadRequestException_InvalidLicence {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidLicence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une ou plusieurs dates de commande ne sont pas valides.
        /// </summary>
        internal static string BadRequestException_InvalidOrderDate {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidOrderDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un ou plusieurs mots de passe ne sont pas valides.
        /// </summary>
        internal static string BadRequestException_InvalidPassword {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un ou plusieurs mots de passe ne sont pas valides. 
        ///Il doit contenir au moins 8 caractères et doit inclure une combinaison de chiffres, de lettres en minuscules et / ou en majuscules..
        /// </summary>
        internal static string BadRequestException_InvalidPasswordCondition {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidPasswordCondition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;un des droits d&apos;access n&apos;est pas valide ..
        /// </summary>
        internal static string BadRequestException_InvalidRightAccess {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidRightAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;un des sous-groupes n&apos;est pas valide ..
        /// </summary>
        internal static string BadRequestException_InvalidSubGroup {
            get {
                return ResourceManager.GetString("BadRequestException_InvalidSubGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un ou plusieurs liens entre un PackageId et une ApplicationId existent déjà ..
        /// </summary>
        internal static string BadRequestException_PackageApplicationLinkAlreadyExist {
            get {
                return ResourceManager.GetString("BadRequestException_PackageApplicationLinkAlreadyExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;un des pakages n&apos;accepte pas ce type de licence ..
        /// </summary>
        internal static string BadRequestException_PackageNotAcceptLicenceType {
            get {
                return ResourceManager.GetString("BadRequestException_PackageNotAcceptLicenceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un ou plusieurs sous-groupes avec le même nom existent déjà..
        /// </summary>
        internal static string BadRequestException_SubGroupAlreadyExist {
            get {
                return ResourceManager.GetString("BadRequestException_SubGroupAlreadyExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un ou plusieurs utilisateurs avec le même identifiant existent déjà.
        /// </summary>
        internal static string BadRequestException_SubUserAlreadyExist {
            get {
                return ResourceManager.GetString("BadRequestException_SubUserAlreadyExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version d&apos;API non prise en charge.
        /// </summary>
        internal static string BadRequestException_UnsupportedApiVersion {
            get {
                return ResourceManager.GetString("BadRequestException_UnsupportedApiVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous n&apos;avez pas accepté la gestion des données personnelles.
        /// </summary>
        internal static string BadRequestException_userAgreement_GDPR_NotAccepted {
            get {
                return ResourceManager.GetString("BadRequestException_userAgreement_GDPR_NotAccepted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un ou plusieurs utilisateurs avec un email identique existent déjà.
        /// </summary>
        internal static string BadRequestException_UserAlreadyExist {
            get {
                return ResourceManager.GetString("BadRequestException_UserAlreadyExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur est survenue. Nous n&apos;avons pas pu exécuter votre demande. Veuillez réessayer plus tard. Si le problème persiste, veuillez contacter le service client.
        /// </summary>
        internal static string InternalServerErrorException_Default {
            get {
                return ResourceManager.GetString("InternalServerErrorException_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur est survenue. Nous n&apos;avons pas pu exécuter votre demande. Veuillez réessayer plus tard. Si le problème persiste, veuillez contacter le service client.
        ///
        ///{1}.
        /// </summary>
        internal static string InternalServerErrorException_MethodError {
            get {
                return ResourceManager.GetString("InternalServerErrorException_MethodError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La licence n&apos;est plus valable..
        /// </summary>
        internal static string NotFoundException_ActionExpired {
            get {
                return ResourceManager.GetString("NotFoundException_ActionExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nous ne pouvons pas trouver les données que vous demandez:  {0} .
        /// </summary>
        internal static string NotFoundException_Default {
            get {
                return ResourceManager.GetString("NotFoundException_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nom de clé d&apos;api est requis.
        /// </summary>
        internal static string NotFoundException_InvalidApiKeyName {
            get {
                return ResourceManager.GetString("NotFoundException_InvalidApiKeyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un ou plusieurs Applications Ids ne sont pas valides.
        /// </summary>
        internal static string NotFoundException_InvalidApplicationId {
            get {
                return ResourceManager.GetString("NotFoundException_InvalidApplicationId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un ou plusieurs groupes ne sont plus valables.
        /// </summary>
        internal static string NotFoundException_InvalidGroupId {
            get {
                return ResourceManager.GetString("NotFoundException_InvalidGroupId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un ou plusieurs Hardware ids ne sont pas valides.
        /// </summary>
        internal static string NotFoundException_InvalidHardwareId {
            get {
                return ResourceManager.GetString("NotFoundException_InvalidHardwareId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;Id de commande est incorrect.
        /// </summary>
        internal static string NotFoundException_InvalidOrderId {
            get {
                return ResourceManager.GetString("NotFoundException_InvalidOrderId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;Id de l&apos;organisation est incorrect.
        /// </summary>
        internal static string NotFoundException_InvalidOrganizationId {
            get {
                return ResourceManager.GetString("NotFoundException_InvalidOrganizationId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un ou plusieurs Package ids ne sont pas valides.
        /// </summary>
        internal static string NotFoundException_InvalidPackageId {
            get {
                return ResourceManager.GetString("NotFoundException_InvalidPackageId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un ou plusieurs utilisateurs ne sont plus valables.
        /// </summary>
        internal static string NotFoundException_InvalidUserId {
            get {
                return ResourceManager.GetString("NotFoundException_InvalidUserId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous ne pouvez pas associer cette clé de licence, car elle a expiré.
        ///Veuillez renouveler votre abonnement pour continuer à en bénéficier..
        /// </summary>
        internal static string NotFoundException_LicenceExpired {
            get {
                return ResourceManager.GetString("NotFoundException_LicenceExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il n&apos;y a plus de licence monoposte disponible pour le moment. Merci de réassocier une licence poste libéré ou de vous rapprocher de votre administrateur ..
        /// </summary>
        internal static string NotFoundException_NoLicence {
            get {
                return ResourceManager.GetString("NotFoundException_NoLicence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il existe déjà un lien entre le package id {0} et l&apos;application id {1} .
        /// </summary>
        internal static string NotFoundException_PackageApplicationLink {
            get {
                return ResourceManager.GetString("NotFoundException_PackageApplicationLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réessayez plus tard, toutes les licences axées sur le poste sont actuellement utilisées ..
        /// </summary>
        internal static string UnauthorizedException_AllLicenceAreUsed {
            get {
                return ResourceManager.GetString("UnauthorizedException_AllLicenceAreUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le couple identifiant / mot de passe ne correspond pas ..
        /// </summary>
        internal static string UnauthorizedException_CredentialsError {
            get {
                return ResourceManager.GetString("UnauthorizedException_CredentialsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous n&apos;avez pas assez d&apos;autorisations pour atteindre ces données ou pour effectuer cette action.
        ///Veuillez contacter votre administrateur ..
        /// </summary>
        internal static string UnauthorizedException_Default {
            get {
                return ResourceManager.GetString("UnauthorizedException_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre maximum d&apos;appareils autorisés sur cet abonnement a été atteint. 
        ///Veuillez mettre à niveau votre abonnement..
        /// </summary>
        internal static string UnauthorizedException_DeviceLimit {
            get {
                return ResourceManager.GetString("UnauthorizedException_DeviceLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type de connexion sur le serveur API pour cette licence est invalide !.
        /// </summary>
        internal static string UnauthorizedException_InvalidConnectionType {
            get {
                return ResourceManager.GetString("UnauthorizedException_InvalidConnectionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous ne pouvez pas modifier le type de l&apos;utilisateur sélectionné..
        /// </summary>
        internal static string UnauthorizedException_InvalidTargetUserRole {
            get {
                return ResourceManager.GetString("UnauthorizedException_InvalidTargetUserRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette licence n&apos;est plus valable..
        /// </summary>
        internal static string UnauthorizedException_OrderLimitLicence {
            get {
                return ResourceManager.GetString("UnauthorizedException_OrderLimitLicence", resourceCulture);
            }
        }
    }
}
