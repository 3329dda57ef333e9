namespace IxnoVan.Localizations {
    using System;
    using System.Reflection;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée pour la recherche de chaînes localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Localized_fr {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Localized_fr() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IxnoVan.Localizations.Localized.fr", typeof(Localized_fr).GetTypeInfo().Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement de la détection des chaleurs impossible.
        /// </summary>
        public static string msgTitleEstrusRegistrationError {
            get {
                return ResourceManager.GetString("msgTitleEstrusRegistrationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détection de chaleurs.
        /// </summary>
        public static string btnRegisterEstrus {
            get {
                return ResourceManager.GetString("btnRegisterEstrus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrer chaleurs et insémination.
        /// </summary>
        public static string btnRegisterEstrusInsemination {
            get {
                return ResourceManager.GetString("btnRegisterEstrusInsemination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Début de la détection des chaleurs.
        /// </summary>
        public static string EventTypeBeginningOfHeatDetection {
            get {
                return ResourceManager.GetString("EventTypeBeginningOfHeatDetection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Preparation au tarissement.
        /// </summary>
        public static string EventTypeDryOff {
            get {
                return ResourceManager.GetString("EventTypeDryOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date probable de vêlement.
        /// </summary>
        public static string EventTypeEstimatedCalving {
            get {
                return ResourceManager.GetString("EventTypeEstimatedCalving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prochaines chaleurs.
        /// </summary>
        public static string EventTypeNextEstrus {
            get {
                return ResourceManager.GetString("EventTypeNextEstrus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Visite vétérinaire.
        /// </summary>
        public static string EventTypePregnancyControl {
            get {
                return ResourceManager.GetString("EventTypePregnancyControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;action :.
        /// </summary>
        public static string lblActionType {
            get {
                return ResourceManager.GetString("lblActionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tout.
        /// </summary>
        public static string lblAll {
            get {
                return ResourceManager.GetString("lblAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;inscription de l&apos;animal dans la banque de données
        ///de son veau :.
        /// </summary>
        public static string lblDateOfBirth {
            get {
                return ResourceManager.GetString("lblDateOfBirth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date prévue de vêlage.
        /// </summary>
        public static string lblEstimatedCalvingDate {
            get {
                return ResourceManager.GetString("lblEstimatedCalvingDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégorie de chaleurs :.
        /// </summary>
        public static string lblEstrusCategory {
            get {
                return ResourceManager.GetString("lblEstrusCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° d&apos;identification du taureau utilisé pour l&apos;IA.
        /// </summary>
        public static string lblFather {
            get {
                return ResourceManager.GetString("lblFather", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° d&apos;identification du taureau utilisé pour l&apos;IA :.
        /// </summary>
        public static string lblFatherFromAldero {
            get {
                return ResourceManager.GetString("lblFatherFromAldero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de lecture des chaleurs.
        /// </summary>
        public static string lblFatherFromAlderoInseminationDate {
            get {
                return ResourceManager.GetString("lblFatherFromAlderoInseminationDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Race sélectionnée :.
        /// </summary>
        public static string lblFatherFromAlderoRace {
            get {
                return ResourceManager.GetString("lblFatherFromAlderoRace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dernier chaleurs.
        /// </summary>
        public static string lblLastEstrusDate {
            get {
                return ResourceManager.GetString("lblLastEstrusDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dernière date saisie lors d&apos;un vêlage.
        /// </summary>
        public static string lblLatestCalvingDate {
            get {
                return ResourceManager.GetString("lblLatestCalvingDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du dernier tarissement.
        /// </summary>
        public static string lblLatestDryOffDate {
            get {
                return ResourceManager.GetString("lblLatestDryOffDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dernière date d&apos;insémination.
        /// </summary>
        public static string lblLatestInseminationDate {
            get {
                return ResourceManager.GetString("lblLatestInseminationDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du dernier contrôle de gestation.
        /// </summary>
        public static string lblLatestPregancyControlDate {
            get {
                return ResourceManager.GetString("lblLatestPregancyControlDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intervalle intercalaire minimal :.
        /// </summary>
        public static string lblMinimalWaitingTime {
            get {
                return ResourceManager.GetString("lblMinimalWaitingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du début de la détection des chaleurs.
        /// </summary>
        public static string lblNextBeginningOfHeatDetection {
            get {
                return ResourceManager.GetString("lblNextBeginningOfHeatDetection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date prévue du prochain vêlage.
        /// </summary>
        public static string lblNextCalvingDate {
            get {
                return ResourceManager.GetString("lblNextCalvingDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du prochain tarissement.
        /// </summary>
        public static string lblNextDryOffDate {
            get {
                return ResourceManager.GetString("lblNextDryOffDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prochaines chaleurs pour l&apos;insémination.
        /// </summary>
        public static string lblNextEstrusDate {
            get {
                return ResourceManager.GetString("lblNextEstrusDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du prochain contrôle de gestation.
        /// </summary>
        public static string lblNextPregancyControlDate {
            get {
                return ResourceManager.GetString("lblNextPregancyControlDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Obtention de détection des chaleurs.
        /// </summary>
        public static string msgGettingEstrusHistoryMessage {
            get {
                return ResourceManager.GetString("msgGettingEstrusHistoryMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Obtention des détections des chaleurs.
        /// </summary>
        public static string msgGettingEstrusInfoCalendarMessage {
            get {
                return ResourceManager.GetString("msgGettingEstrusInfoCalendarMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Obtention des données de base.
        /// </summary>
        public static string msgGettingMasterDataMessage {
            get {
                return ResourceManager.GetString("msgGettingMasterDataMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La date du début ne doit pas être inférieure au minimum autorisé.
        ///La date minimale de détection des chaleurs pour cet animal est {0}..
        /// </summary>
        public static string msgMinimumDateInvalid {
            get {
                return ResourceManager.GetString("msgMinimumDateInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrer les informations sur la gestion du tarissement.
        /// </summary>
        public static string msgRegisteringDryOffMessage {
            get {
                return ResourceManager.GetString("msgRegisteringDryOffMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement des informations d&apos;insémination et la détection des chaleurs.
        /// </summary>
        public static string msgRegisteringEstrusAndInseminationMessage {
            get {
                return ResourceManager.GetString("msgRegisteringEstrusAndInseminationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement des chaleurs.
        /// </summary>
        public static string msgRegisteringEstrusMessage {
            get {
                return ResourceManager.GetString("msgRegisteringEstrusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarde des données de base.
        /// </summary>
        public static string msgSavingMasterDataMessage {
            get {
                return ResourceManager.GetString("msgSavingMasterDataMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppression de la détection des chaleurs manquée.
        /// </summary>
        public static string msgTitleDeleteEstrusFailed {
            get {
                return ResourceManager.GetString("msgTitleDeleteEstrusFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Message de satut de statut échoué.
        /// </summary>
        public static string msgTitleGetCattleStatusError {
            get {
                return ResourceManager.GetString("msgTitleGetCattleStatusError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impopssible de lire le message de l&apos;historique des chaleurs.
        /// </summary>
        public static string msgTitleGetEstrusHistoryError {
            get {
                return ResourceManager.GetString("msgTitleGetEstrusHistoryError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement de visite échouée.
        /// </summary>
        public static string msgTitleRegisterPregnancyControlError {
            get {
                return ResourceManager.GetString("msgTitleRegisterPregnancyControlError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Obtention de la liste d&apos;action.
        /// </summary>
        public static string waitMsgActionCalendarListLoading {
            get {
                return ResourceManager.GetString("waitMsgActionCalendarListLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppression de la détection des chaleurs manquée..
        /// </summary>
        public static string waitMsgDeleteEstrusMessage {
            get {
                return ResourceManager.GetString("waitMsgDeleteEstrusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date :.
        /// </summary>
        public static string titleDateHead {
            get {
                return ResourceManager.GetString("titleDateHead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préparation au tarissement.
        /// </summary>
        public static string btnRegisterDryOff {
            get {
                return ResourceManager.GetString("btnRegisterDryOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détections des chaleurs :.
        /// </summary>
        public static string titleEstrusCalendarHead {
            get {
                return ResourceManager.GetString("titleEstrusCalendarHead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Appeler l&apos;inséminateur.
        /// </summary>
        public static string btnCallInseminator {
            get {
                return ResourceManager.GetString("btnCallInseminator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer le dernier message.
        /// </summary>
        public static string btnDeleteLastMsg {
            get {
                return ResourceManager.GetString("btnDeleteLastMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cycle sexuel (de chaleurs à chaleurs) :.
        /// </summary>
        public static string lblEstrus2Estrus {
            get {
                return ResourceManager.GetString("lblEstrus2Estrus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calcul annuel de l&apos;œstrus :.
        /// </summary>
        public static string lblEstrusCalendarBeginningOfHeatDetection {
            get {
                return ResourceManager.GetString("lblEstrusCalendarBeginningOfHeatDetection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps entre le vêlage et les premières chaleurs :.
        /// </summary>
        public static string lblCalving2Estrus {
            get {
                return ResourceManager.GetString("lblCalving2Estrus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps d&apos;arrêt après le vêlage :.
        /// </summary>
        public static string lblBirth2FirstEstrus {
            get {
                return ResourceManager.GetString("lblBirth2FirstEstrus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps entre l&apos;insémination et le contrôle de gestation :.
        /// </summary>
        public static string lblInsemination2PregnancyControl {
            get {
                return ResourceManager.GetString("lblInsemination2PregnancyControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps entre l&apos;insémination et le tarissement :.
        /// </summary>
        public static string lblInsemination2DryingOff {
            get {
                return ResourceManager.GetString("lblInsemination2DryingOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée de la gestation :.
        /// </summary>
        public static string lblInsemination2EstimatedCalving {
            get {
                return ResourceManager.GetString("lblInsemination2EstimatedCalving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intervalle intercalaire minimal :.
        /// </summary>
        public static string lblMinimumWaitingTime {
            get {
                return ResourceManager.GetString("lblMinimumWaitingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voir également les activités non enregistrées.
        /// </summary>
        public static string lblPastEventsInActionsCalender {
            get {
                return ResourceManager.GetString("lblPastEventsInActionsCalender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calcul automatique prévu pour les chaleurs suivantes (peut être différent des valeurs personnelles).
        /// </summary>
        public static string lblAlarmCalculatedNextEstrus {
            get {
                return ResourceManager.GetString("lblAlarmCalculatedNextEstrus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calcul automatique prévu pour le contrôle de gestation (peut être différent des valeurs personnelles).
        /// </summary>
        public static string lblAlarmCalculatedPregnancyControl {
            get {
                return ResourceManager.GetString("lblAlarmCalculatedPregnancyControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calcul automatique prévu pour le tarissement (peut être différent des valeurs personnelles).
        /// </summary>
        public static string lblAlarmCalculatedDryOff {
            get {
                return ResourceManager.GetString("lblAlarmCalculatedDryOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calcul automatique prévu pour le vêlage (peut être différent des valeurs personnelles).
        /// </summary>
        public static string lblAlarmCalculatedEstimatedCalving {
            get {
                return ResourceManager.GetString("lblAlarmCalculatedEstimatedCalving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarder.
        /// </summary>
        public static string btnSave {
            get {
                return ResourceManager.GetString("btnSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les apps suisse du bétail.
        /// </summary>
        public static string btnAldeRoAppLinks {
            get {
                return ResourceManager.GetString("btnAldeRoAppLinks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gestante.
        /// </summary>
        public static string btnRegisterPregnant {
            get {
                return ResourceManager.GetString("btnRegisterPregnant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vide.
        /// </summary>
        public static string btnRegisterNotPregnant {
            get {
                return ResourceManager.GetString("btnRegisterNotPregnant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Faible.
        /// </summary>
        public static string EstrusCategory10 {
            get {
                return ResourceManager.GetString("EstrusCategory10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Moyen.
        /// </summary>
        public static string EstrusCategory20 {
            get {
                return ResourceManager.GetString("EstrusCategory20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fort.
        /// </summary>
        public static string EstrusCategory30 {
            get {
                return ResourceManager.GetString("EstrusCategory30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Très fort.
        /// </summary>
        public static string EstrusCategory40 {
            get {
                return ResourceManager.GetString("EstrusCategory40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vêlée.
        /// </summary>
        public static string BreedingStatus02 {
            get {
                return ResourceManager.GetString("BreedingStatus02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gestante.
        /// </summary>
        public static string BreedingStatus06 {
            get {
                return ResourceManager.GetString("BreedingStatus06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tarie.
        /// </summary>
        public static string BreedingStatus03 {
            get {
                return ResourceManager.GetString("BreedingStatus03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taurillon.
        /// </summary>
        public static string BreedingStatus01 {
            get {
                return ResourceManager.GetString("BreedingStatus01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veau.
        /// </summary>
        public static string BreedingStatus04 {
            get {
                return ResourceManager.GetString("BreedingStatus04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vide.
        /// </summary>
        public static string BreedingStatus05 {
            get {
                return ResourceManager.GetString("BreedingStatus05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement du tarissement impossible.
        /// </summary>
        public static string msgTitleRegisterDryError {
            get {
                return ResourceManager.GetString("msgTitleRegisterDryError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de lire les messages de l&apos;action calendrier.
        /// </summary>
        public static string msgTitleGetEstrusCalendarError {
            get {
                return ResourceManager.GetString("msgTitleGetEstrusCalendarError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de lire les messages des sauvegarde des données de base.
        /// </summary>
        public static string msgTitleGetEstrusMasterDataError {
            get {
                return ResourceManager.GetString("msgTitleGetEstrusMasterDataError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échec de l&apos;authentification.
        /// </summary>
        public static string msgTitleLoginFailed {
            get {
                return ResourceManager.GetString("msgTitleLoginFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échec des informations de l&apos;animal.
        /// </summary>
        public static string msgTitleCheckingPossibleFatherFailed {
            get {
                return ResourceManager.GetString("msgTitleCheckingPossibleFatherFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échec de la récupération de l&apos;information de l&apos;animal.
        /// </summary>
        public static string msgCheckingPossibleFatherFailed {
            get {
                return ResourceManager.GetString("msgCheckingPossibleFatherFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez saisir votre Valmelin numéro .
        /// </summary>
        public static string msgVALMELINNumberEmptyMessage {
            get {
                return ResourceManager.GetString("msgVALMELINNumberEmptyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le Aldero service de  Matching service est disponible seulement pour le bétail de femelle ?.
        /// </summary>
        public static string msgOnlyEstrusAvailableTextMessage {
            get {
                return ResourceManager.GetString("msgOnlyEstrusAvailableTextMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement de la détection hors-ligne des chaleurs.
        /// </summary>
        public static string waitMsgOfflineEstrusRegistrationMessage {
            get {
                return ResourceManager.GetString("waitMsgOfflineEstrusRegistrationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement des détections des chaleurs et de l&apos;insémination hors-ligne.
        /// </summary>
        public static string waitMsgOfflineInseminationRegistrationMessage {
            get {
                return ResourceManager.GetString("waitMsgOfflineInseminationRegistrationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprendre les enregistrements.
        /// </summary>
        public static string waitMsgResumeRegisteringMessage {
            get {
                return ResourceManager.GetString("waitMsgResumeRegisteringMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrer le plan de contrôle de gestation localement.
        /// </summary>
        public static string waitMsgOfflineSaveToLocalMessage {
            get {
                return ResourceManager.GetString("waitMsgOfflineSaveToLocalMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Checking possible father from aldero.
        /// </summary>
        public static string waitMsgCheckingPossibleFatherInfo {
            get {
                return ResourceManager.GetString("waitMsgCheckingPossibleFatherInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Migration de données.
        /// </summary>
        public static string btnDataMigrate {
            get {
                return ResourceManager.GetString("btnDataMigrate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les données de la migration. Cela peut prendre un temps.
        ///Merci de votre patience..
        /// </summary>
        public static string waitMigratingDataMessage {
            get {
                return ResourceManager.GetString("waitMigratingDataMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Migration d&apos;information.
        /// </summary>
        public static string titleDataMigration {
            get {
                return ResourceManager.GetString("titleDataMigration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce qui suit est le statut de migration d&apos;informations.
        ///{0}.
        /// </summary>
        public static string msgDataMigrationDetailMessage {
            get {
                return ResourceManager.GetString("msgDataMigrationDetailMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement du vétérinaire.
        /// </summary>
        public static string msgRegisteringPregnancyControlMessage {
            get {
                return ResourceManager.GetString("msgRegisteringPregnancyControlMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le top time doit être postérieur à {0:g}.
        /// </summary>
        public static string msgInvalidAlarmTime {
            get {
                return ResourceManager.GetString("msgInvalidAlarmTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &apos;Ex: {0:t}&apos;.
        /// </summary>
        public static string lblAlarmTimePlaceHolder {
            get {
                return ResourceManager.GetString("lblAlarmTimePlaceHolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Top time :.
        /// </summary>
        public static string lblAlarmTime {
            get {
                return ResourceManager.GetString("lblAlarmTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone des inséminateurs :.
        /// </summary>
        public static string lblInseminatorPhoneNumber {
            get {
                return ResourceManager.GetString("lblInseminatorPhoneNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &apos;Aucune insémination pour le bétail sélectionné&apos;.
        /// </summary>
        public static string lblNoInseminationMatch {
            get {
                return ResourceManager.GetString("lblNoInseminationMatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non disponible.
        /// </summary>
        public static string lblUnavailable {
            get {
                return ResourceManager.GetString("lblUnavailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;historique des détections des chaleurs ne pourra être exportée avant que la première détection des chaleurs ne soit enregistrée..
        /// </summary>
        public static string msgAlertMessage {
            get {
                return ResourceManager.GetString("msgAlertMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;Enregistrement de la détection hors-ligne des chaleurs, fréquentes naissances manquées tarissements et jalons craindre le vêlage DETECTATION des journaux ne fera que le patrimoine de mouvement et la sélection les critères de couple seront chargés uniquement.
        ///Êtes-vous sûr de procéder ?Il faut un accès internet pour la synchronisation..
        /// </summary>
        public static string msgOfflinePromptMessage {
            get {
                return ResourceManager.GetString("msgOfflinePromptMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrée invalide.
        /// </summary>
        public static string msgTitleInvalidEntry {
            get {
                return ResourceManager.GetString("msgTitleInvalidEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hors-ligne.
        /// </summary>
        public static string msgTitleOfflinePromptMessage {
            get {
                return ResourceManager.GetString("msgTitleOfflinePromptMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calendrier d&apos;action.
        /// </summary>
        public static string titleActionCalendar {
            get {
                return ResourceManager.GetString("titleActionCalendar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Œstrus calcul des données de base.
        /// </summary>
        public static string titleEstrusCalendarMasterData {
            get {
                return ResourceManager.GetString("titleEstrusCalendarMasterData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détecction des chaleurs.
        /// </summary>
        public static string titleEstrusHistory {
            get {
                return ResourceManager.GetString("titleEstrusHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détections des chaleurs (de chaleur à chaleurs depuis).
        /// </summary>
        public static string lblDaysSincePreviousEstrus {
            get {
                return ResourceManager.GetString("lblDaysSincePreviousEstrus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dernier vêlage.
        /// </summary>
        public static string lblLastCalvingDate {
            get {
                return ResourceManager.GetString("lblLastCalvingDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Services à la place.
        /// </summary>
        public static string applicationName {
            get {
                return ResourceManager.GetString("applicationName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détections des chaleurs / Données insémination.
        /// </summary>
        public static string titleRegisterEstrusInseminationHead {
            get {
                return ResourceManager.GetString("titleRegisterEstrusInseminationHead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrôle de gestation.
        /// </summary>
        public static string titlePregnancyControlPage {
            get {
                return ResourceManager.GetString("titlePregnancyControlPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préparation au tarissement.
        /// </summary>
        public static string titleDryOffPage {
            get {
                return ResourceManager.GetString("titleDryOffPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de sortie:.
        /// </summary>
        public static string lblLeavingType {
            get {
                return ResourceManager.GetString("lblLeavingType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement de la détection hors-ligne des chaleurs réussi.
        ///Le zoomonitor fonctionne des rapports sur le plan de rapprochement sera bientôt mis à jour avec les nouvelles données..
        /// </summary>
        public static string msgEstrusOfflineRegistrationSuccess {
            get {
                return ResourceManager.GetString("msgEstrusOfflineRegistrationSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échec de l&apos;enregistrement de la détection des chaleurs hors-ligne.
        ///Les données sauvegardées sur le appareil.
        ///Pour plus de détails, s&apos;il vous plaît vérifier ce qui suit
        ///{0}.
        /// </summary>
        public static string msgEstrusOfflineRegistrationFail {
            get {
                return ResourceManager.GetString("msgEstrusOfflineRegistrationFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer.
        /// </summary>
        public static string btnDelete {
            get {
                return ResourceManager.GetString("btnDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Visualisation des animaux.
        /// </summary>
        public static string titleAnimalOverview {
            get {
                return ResourceManager.GetString("titleAnimalOverview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;anomalie de croissance :.
        /// </summary>
        public static string lblMalformation {
            get {
                return ResourceManager.GetString("lblMalformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détails.
        /// </summary>
        public static string btnDetail {
            get {
                return ResourceManager.GetString("btnDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;inscription de l&apos;animal dans la banque de données :.
        /// </summary>
        public static string lblBirthDateShort {
            get {
                return ResourceManager.GetString("lblBirthDateShort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° d&apos;identification du taureau utilisé pour l&apos;IA :.
        /// </summary>
        public static string lblFatherEartagNumberShort {
            get {
                return ResourceManager.GetString("lblFatherEartagNumberShort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Progéniture.
        /// </summary>
        public static string btnOffspring {
            get {
                return ResourceManager.GetString("btnOffspring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Progéniture.
        /// </summary>
        public static string titleOffspring {
            get {
                return ResourceManager.GetString("titleOffspring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Illisible Achter udder.
        /// </summary>
        public static string lblEmptyOffspringList {
            get {
                return ResourceManager.GetString("lblEmptyOffspringList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Descendance / croisements.
        /// </summary>
        public static string lblFlhbStatus {
            get {
                return ResourceManager.GetString("lblFlhbStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à État de la descendance.
        /// </summary>
        public static string lblBrandState {
            get {
                return ResourceManager.GetString("lblBrandState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à État de la lignée de mère.
        /// </summary>
        public static string lblBrandStateMother {
            get {
                return ResourceManager.GetString("lblBrandStateMother", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à État de la lignée de père.
        /// </summary>
        public static string lblFlhbStateFather {
            get {
                return ResourceManager.GetString("lblFlhbStateFather", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun-numéro de continu.
        /// </summary>
        public static string lblNoContinuousNum {
            get {
                return ResourceManager.GetString("lblNoContinuousNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Progéniture continu.
        /// </summary>
        public static string lblContinuousNum {
            get {
                return ResourceManager.GetString("lblContinuousNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tueries.
        /// </summary>
        public static string FlhbStatusText201 {
            get {
                return ResourceManager.GetString("FlhbStatusText201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Croisements.
        /// </summary>
        public static string FlhbStatusText202 {
            get {
                return ResourceManager.GetString("FlhbStatusText202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Retour à la FLHB.
        /// </summary>
        public static string FlhbStatusText203 {
            get {
                return ResourceManager.GetString("FlhbStatusText203", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Descendance / croisements.
        /// </summary>
        public static string AnimalListSortType3 {
            get {
                return ResourceManager.GetString("AnimalListSortType3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à État de la descendance.
        /// </summary>
        public static string AnimalListSortType4 {
            get {
                return ResourceManager.GetString("AnimalListSortType4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Organisation d&apos;élevage :.
        /// </summary>
        public static string lblBreedingOrganization {
            get {
                return ResourceManager.GetString("lblBreedingOrganization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Auto blousons:.
        /// </summary>
        public static string lblIsOwnStockInseminator {
            get {
                return ResourceManager.GetString("lblIsOwnStockInseminator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette fonction est réservée pour ZO-Members. Sélectionner le ZO et se connecter, vous vous serez en mesure d&apos;ouvrir cette fonctionnalité.
        /// </summary>
        public static string msgFunctionReservedForZoMembers {
            get {
                return ResourceManager.GetString("msgFunctionReservedForZoMembers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sortie de résultats par FTP.
        /// </summary>
        public static string lblPerformanceData {
            get {
                return ResourceManager.GetString("lblPerformanceData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Performance Données.
        /// </summary>
        public static string titlePerformanceData {
            get {
                return ResourceManager.GetString("titlePerformanceData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Données de performance.
        /// </summary>
        public static string btnPerformanceData {
            get {
                return ResourceManager.GetString("btnPerformanceData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Permission au niveau du stockage est nécessaire pour ouvrir documents avec d&apos;autres applications..
        /// </summary>
        public static string msgStoragePermissionNeededToPassDocumentToOtherApps {
            get {
                return ResourceManager.GetString("msgStoragePermissionNeededToPassDocumentToOtherApps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de passer le document à d&apos;autres applications; stockage partageables pas disponible (en mode bureau par exemple).
        /// </summary>
        public static string msgUnableToPassDocumentToOtherAppsShareableStorageNotAvailable {
            get {
                return ResourceManager.GetString("msgUnableToPassDocumentToOtherAppsShareableStorageNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune application disponible pour visualiser des PDF.
        /// </summary>
        public static string msgNoApplicationAvailableToViewPDF {
            get {
                return ResourceManager.GetString("msgNoApplicationAvailableToViewPDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur d&apos;appartenance.
        /// </summary>
        public static string msgTitleErrorMembership {
            get {
                return ResourceManager.GetString("msgTitleErrorMembership", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autorisations de stockage.
        /// </summary>
        public static string titleStoragePermissions {
            get {
                return ResourceManager.GetString("titleStoragePermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autorisations de lecture et d&apos;écriture sont nécessaires afin de télécharger/exporter explications d&apos;erreur et ouvrir des documents PDF..
        /// </summary>
        public static string msgStoragePermissions {
            get {
                return ResourceManager.GetString("msgStoragePermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Défaut-org. Id.
        /// </summary>
        public static string textDefaultOrganization {
            get {
                return ResourceManager.GetString("textDefaultOrganization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liste des inséminations.
        /// </summary>
        public static string btnInseminationList {
            get {
                return ResourceManager.GetString("btnInseminationList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liste des inséminations.
        /// </summary>
        public static string titleInseminationList {
            get {
                return ResourceManager.GetString("titleInseminationList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Echec du chargement de l&apos;historique de l&apos;insémination.
        /// </summary>
        public static string msgShowInseminationError {
            get {
                return ResourceManager.GetString("msgShowInseminationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du taureau :.
        /// </summary>
        public static string lblBullName {
            get {
                return ResourceManager.GetString("lblBullName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° d&apos;identificationt du taureau utilisé pour l&apos;IA:.
        /// </summary>
        public static string lblBullEartagNumber {
            get {
                return ResourceManager.GetString("lblBullEartagNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;insémination:.
        /// </summary>
        public static string lblInseminationDate {
            get {
                return ResourceManager.GetString("lblInseminationDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lactations n°:.
        /// </summary>
        public static string lblLactationNumber {
            get {
                return ResourceManager.GetString("lblLactationNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Insémination n°:.
        /// </summary>
        public static string lblInseminationNumber {
            get {
                return ResourceManager.GetString("lblInseminationNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Éleveur/propriétaire:.
        /// </summary>
        public static string lblInseminationHusbandryName {
            get {
                return ResourceManager.GetString("lblInseminationHusbandryName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapport de Laboratoire.
        /// </summary>
        public static string btnLabReport {
            get {
                return ResourceManager.GetString("btnLabReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapport de Laboratoire.
        /// </summary>
        public static string titleLabReport {
            get {
                return ResourceManager.GetString("titleLabReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code transpondeur électronique.
        /// </summary>
        public static string lblPromptTransponderCode {
            get {
                return ResourceManager.GetString("lblPromptTransponderCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code transpondeur électronique.
        /// </summary>
        public static string lblSubmitTransponderNumber {
            get {
                return ResourceManager.GetString("lblSubmitTransponderNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer l&apos;enregistrement  ?.
        /// </summary>
        public static string lblDeleteTransponderNumber {
            get {
                return ResourceManager.GetString("lblDeleteTransponderNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transpondeur Sécurité.
        /// </summary>
        public static string titleTransponder {
            get {
                return ResourceManager.GetString("titleTransponder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code transpondeur numérique currente:.
        /// </summary>
        public static string lblTransponderCode {
            get {
                return ResourceManager.GetString("lblTransponderCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Données de santé.
        /// </summary>
        public static string btnHealthDataList {
            get {
                return ResourceManager.GetString("btnHealthDataList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liste Données de santé.
        /// </summary>
        public static string titleHealthDataList {
            get {
                return ResourceManager.GetString("titleHealthDataList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Insérer un nouveau diagnostic.
        /// </summary>
        public static string btnNewDiagnosis {
            get {
                return ResourceManager.GetString("btnNewDiagnosis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun précédent diagnostics trouvés.
        /// </summary>
        public static string textNoHealthData {
            get {
                return ResourceManager.GetString("textNoHealthData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Traitement.
        /// </summary>
        public static string titleTreatmentRegistry {
            get {
                return ResourceManager.GetString("titleTreatmentRegistry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez saisir un diagnostic.
        /// </summary>
        public static string btnSaveDiagnosis {
            get {
                return ResourceManager.GetString("btnSaveDiagnosis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accéder aux médicaments.
        /// </summary>
        public static string btnProceedToMedication {
            get {
                return ResourceManager.GetString("btnProceedToMedication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        public static string btnCancelDiagnosis {
            get {
                return ResourceManager.GetString("btnCancelDiagnosis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer.
        /// </summary>
        public static string btnDeleteDiagnosis {
            get {
                return ResourceManager.GetString("btnDeleteDiagnosis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Diagnostique du:.
        /// </summary>
        public static string lblDiagnosisDate {
            get {
                return ResourceManager.GetString("lblDiagnosisDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Système organe.
        /// </summary>
        public static string lblOrganSystem {
            get {
                return ResourceManager.GetString("lblOrganSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résultat d&apos;examen.
        /// </summary>
        public static string lblSimpleFinding {
            get {
                return ResourceManager.GetString("lblSimpleFinding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avez-vous fait le test d&apos;antibiogramme.
        /// </summary>
        public static string lblIsAntiBiogrammed {
            get {
                return ResourceManager.GetString("lblIsAntiBiogrammed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du vétérinaire.
        /// </summary>
        public static string lblVeterinaryName {
            get {
                return ResourceManager.GetString("lblVeterinaryName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remarques.
        /// </summary>
        public static string lblRemarks {
            get {
                return ResourceManager.GetString("lblRemarks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avis de résultat.
        /// </summary>
        public static string lblExtendedFinding {
            get {
                return ResourceManager.GetString("lblExtendedFinding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut du diagnostic.
        /// </summary>
        public static string lblFindingLocation {
            get {
                return ResourceManager.GetString("lblFindingLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarde du diagnostic.
        /// </summary>
        public static string waitMsgSaveDiagnosis {
            get {
                return ResourceManager.GetString("waitMsgSaveDiagnosis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Des données de diagnostic ont été entrées, mais pa sauvegardées. Voulez-vous sauvegarder vos informations du diagnostit maintenant ?.
        /// </summary>
        public static string msgAlertMessageUnsavedDiagnosisData {
            get {
                return ResourceManager.GetString("msgAlertMessageUnsavedDiagnosisData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélection.
        /// </summary>
        public static string lblSelection {
            get {
                return ResourceManager.GetString("lblSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun.
        /// </summary>
        public static string lblNone {
            get {
                return ResourceManager.GetString("lblNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement d&apos;extension de résultat en cours.
        /// </summary>
        public static string waitMsgGettingOrganSystem {
            get {
                return ResourceManager.GetString("waitMsgGettingOrganSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les données récoltées pendant votre médicament sont envoyées avec succès.
        ///Pour davantage description et détails, s&apos;il vous plaît vérifier ça en ligne..
        /// </summary>
        public static string msgDiagnosisSuccessfullySent {
            get {
                return ResourceManager.GetString("msgDiagnosisSuccessfullySent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez entré une date trop tôt. Entrez 30. Voulez-vous toujours cela ? Autrement, cliquez sur non, sauveguerez votre choix.
        ///Dans le formulaire de diagnostique vous avez la possibilitée d&apos;insérer la date du diagnosticde..
        /// </summary>
        public static string msgOldDiagnosisDate {
            get {
                return ResourceManager.GetString("msgOldDiagnosisDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppression du diagnostic en cours..
        /// </summary>
        public static string waitMsgDeletingDiagnosis {
            get {
                return ResourceManager.GetString("waitMsgDeletingDiagnosis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer ce diagnostic.
        /// </summary>
        public static string msgAlertMsgDeleteDiagnosis {
            get {
                return ResourceManager.GetString("msgAlertMsgDeleteDiagnosis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargemen des diagnostics en cours.
        /// </summary>
        public static string waitMsgDiagnosisLoading {
            get {
                return ResourceManager.GetString("waitMsgDiagnosisLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement du médicament en cours.
        /// </summary>
        public static string waitMsgMedicationLoading {
            get {
                return ResourceManager.GetString("waitMsgMedicationLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Visualisation du médicament.
        /// </summary>
        public static string titleMedicationList {
            get {
                return ResourceManager.GetString("titleMedicationList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inventaire des médicaments.
        /// </summary>
        public static string lblSelectStockMedicine {
            get {
                return ResourceManager.GetString("lblSelectStockMedicine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez choisir un autre médicament.
        /// </summary>
        public static string lblSelectOtherMedicine {
            get {
                return ResourceManager.GetString("lblSelectOtherMedicine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Précédent.
        /// </summary>
        public static string btnBackDiagnosis {
            get {
                return ResourceManager.GetString("btnBackDiagnosis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement des médocaments les plus récemment utilisés.
        /// </summary>
        public static string waitMsgLastUsedMedicationLoading {
            get {
                return ResourceManager.GetString("waitMsgLastUsedMedicationLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres médicaments.
        /// </summary>
        public static string titleOtherMedicine {
            get {
                return ResourceManager.GetString("titleOtherMedicine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du médicament:.
        /// </summary>
        public static string lblMedicineName {
            get {
                return ResourceManager.GetString("lblMedicineName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité de médicaments:.
        /// </summary>
        public static string lblAmountOfMedicine {
            get {
                return ResourceManager.GetString("lblAmountOfMedicine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations compendium.
        /// </summary>
        public static string lblInfoCompendium {
            get {
                return ResourceManager.GetString("lblInfoCompendium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de traitement:.
        /// </summary>
        public static string lblTreatmentStartDate {
            get {
                return ResourceManager.GetString("lblTreatmentStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de traitement:.
        /// </summary>
        public static string lblTreatmentEndDate {
            get {
                return ResourceManager.GetString("lblTreatmentEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Délais de retrait du lait en jour:.
        /// </summary>
        public static string lblMilkWithdrawalTime {
            get {
                return ResourceManager.GetString("lblMilkWithdrawalTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Délais de retrait de la viande:.
        /// </summary>
        public static string lblMeatWithdrawalTime {
            get {
                return ResourceManager.GetString("lblMeatWithdrawalTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Délai de retrait d&apos;organe:.
        /// </summary>
        public static string lblOrganWithdrawalTime {
            get {
                return ResourceManager.GetString("lblOrganWithdrawalTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Délai de retrait sur le point injecté:.
        /// </summary>
        public static string lblInjectionPointWithdrawalTime {
            get {
                return ResourceManager.GetString("lblInjectionPointWithdrawalTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Délai de retrait double:.
        /// </summary>
        public static string lblIsDoubleWithdrawalTime {
            get {
                return ResourceManager.GetString("lblIsDoubleWithdrawalTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avez-vous administrer des antibiotiques critiques?:.
        /// </summary>
        public static string lblIsCriticalAntibiotics {
            get {
                return ResourceManager.GetString("lblIsCriticalAntibiotics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1. CH-J-1: Médicament à usage humain pas faiblement soumis à une prescription.
        /// </summary>
        public static string MedicineText1 {
            get {
                return ResourceManager.GetString("MedicineText1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2. CH-J-2: Préparations magistrales à usage humain.
        /// </summary>
        public static string MedicineText2 {
            get {
                return ResourceManager.GetString("MedicineText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3. CH-J-3: Médicaments homéopathiques à usage humain faiblement soumis à prescription.
        /// </summary>
        public static string MedicineText3 {
            get {
                return ResourceManager.GetString("MedicineText3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4. CH-J-4: Industriel médicament homéopathique à usage humain.
        /// </summary>
        public static string MedicineText4 {
            get {
                return ResourceManager.GetString("MedicineText4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 5. CH-J-5: enregistrés Instants Pressants.
        /// </summary>
        public static string MedicineText5 {
            get {
                return ResourceManager.GetString("MedicineText5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 6. CH-Y-1: Médicaments humains faiblement soumis à une prescription.
        /// </summary>
        public static string MedicineText6 {
            get {
                return ResourceManager.GetString("MedicineText6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 7. CH-Y-2: Médicaments homéopathiques, à usage humain pas faiblement soumis à une prescription.
        /// </summary>
        public static string MedicineText7 {
            get {
                return ResourceManager.GetString("MedicineText7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 8. CH-Y-3: composés d&apos;herbes facilement conservables dans la même préparation de l&apos;herbe.
        /// </summary>
        public static string MedicineText8 {
            get {
                return ResourceManager.GetString("MedicineText8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 9. CH-Y-4: Le phénol en faible concentration (<1%).
        /// </summary>
        public static string MedicineText9 {
            get {
                return ResourceManager.GetString("MedicineText9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 10. CH-Y-5: produit chimique à des concentrations pour lesquelles aucune obligation d&apos;étiquetage s&apos;applique.
        /// </summary>
        public static string MedicineText10 {
            get {
                return ResourceManager.GetString("MedicineText10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 11. CH-Y-6: environ 25% alcool.
        /// </summary>
        public static string MedicineText11 {
            get {
                return ResourceManager.GetString("MedicineText11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 12. CH-Z: Produits de l&apos;équipement médical.
        /// </summary>
        public static string MedicineText12 {
            get {
                return ResourceManager.GetString("MedicineText12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 13. IN-S: Insecticides et répulsifs à usage humain.
        /// </summary>
        public static string MedicineText13 {
            get {
                return ResourceManager.GetString("MedicineText13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 14. IN-B: Le savon vert, savon baquet.
        /// </summary>
        public static string MedicineText14 {
            get {
                return ResourceManager.GetString("MedicineText14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 15. IN-M: Mélanges (savon contenant insecticidal).
        /// </summary>
        public static string MedicineText15 {
            get {
                return ResourceManager.GetString("MedicineText15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 0. Divers.
        /// </summary>
        public static string MedicineText0 {
            get {
                return ResourceManager.GetString("MedicineText0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le médicament est en cours de sauvegarder.
        /// </summary>
        public static string waitMsgSavingOtherMedicine {
            get {
                return ResourceManager.GetString("waitMsgSavingOtherMedicine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Visualisation des recherches de médicaments.
        /// </summary>
        public static string titleSearchMedicine {
            get {
                return ResourceManager.GetString("titleSearchMedicine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Filtre:.
        /// </summary>
        public static string lblFilter {
            get {
                return ResourceManager.GetString("lblFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Visualisation des médicaments.
        /// </summary>
        public static string titleStockMedicine {
            get {
                return ResourceManager.GetString("titleStockMedicine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement des médicaments.
        /// </summary>
        public static string waitMsgGettingStockMeds {
            get {
                return ResourceManager.GetString("waitMsgGettingStockMeds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvelle quantité en mL:.
        /// </summary>
        public static string lblNewAmountOfMedicine {
            get {
                return ResourceManager.GetString("lblNewAmountOfMedicine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité précédenteen mL:.
        /// </summary>
        public static string lblOldAmountOfMedicine {
            get {
                return ResourceManager.GetString("lblOldAmountOfMedicine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppression du médicament en cours.
        /// </summary>
        public static string waitMsgDeletingOtherMedicine {
            get {
                return ResourceManager.GetString("waitMsgDeletingOtherMedicine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer.
        /// </summary>
        public static string btnDeleteOtherMedicine {
            get {
                return ResourceManager.GetString("btnDeleteOtherMedicine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppression du médicament et des informations associées..
        /// </summary>
        public static string msgAlertDeleteOtherMedicine {
            get {
                return ResourceManager.GetString("msgAlertDeleteOtherMedicine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Visualisation de l&apos;ordonnance.
        /// </summary>
        public static string titleDiagnosticInfo {
            get {
                return ResourceManager.GetString("titleDiagnosticInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inventaire des médicaments.
        /// </summary>
        public static string titleStockMedicineSelection {
            get {
                return ResourceManager.GetString("titleStockMedicineSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas de fonctionnalité.
        /// </summary>
        public static string lblFeatureUnavailable {
            get {
                return ResourceManager.GetString("lblFeatureUnavailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;Enregistrement de la détection hors-ligne des chaleurs, fréquentes naissances manquées, tarissements et jalons craindre le vêlage. DETECTIONS de diagnostic placé dans le journal est disponible uniquement.
        ///Êtes-vous sûr de procéder ?Il faut un accès internet pour la synchronisation.
        /// </summary>
        public static string msgOfflinePromptMessage_Duplicate_1_ {
            get {
                return ResourceManager.GetString("msgOfflinePromptMessage_Duplicate[1]", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avis de résultat.
        /// </summary>
        public static string lblExtendedFindingLocation {
            get {
                return ResourceManager.GetString("lblExtendedFindingLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Extension de sélection du résultat.
        /// </summary>
        public static string titleOrganSystemSelection {
            get {
                return ResourceManager.GetString("titleOrganSystemSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélection du résultat.
        /// </summary>
        public static string titleSimpleFindingSelection {
            get {
                return ResourceManager.GetString("titleSimpleFindingSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unité de quantité.
        /// </summary>
        public static string titleMedicineUnitSelection {
            get {
                return ResourceManager.GetString("titleMedicineUnitSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité de médicaments dans stock.
        /// </summary>
        public static string lblAvailableMedicineQty {
            get {
                return ResourceManager.GetString("lblAvailableMedicineQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unité de quantité.
        /// </summary>
        public static string lblMedicineUnit {
            get {
                return ResourceManager.GetString("lblMedicineUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas de stock de médecine trouvé.
        /// </summary>
        public static string emptyStockMsg {
            get {
                return ResourceManager.GetString("emptyStockMsg", resourceCulture);
            }
        }
    }
}
