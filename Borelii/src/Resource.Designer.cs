namespace Borelii {
    /// <summary>
    ///   Trida prostredku pro vyhledavani lokalizovanych retezcu a dalsich prostredku atd.
    /// </summary>
    // Trida generovana programem StronglyTypedResourceBuilder
    // pomoci nastroje jako ResGen nebo Visual Studio
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Getter vracejici instanci trida ResourceManager pouzitou touto tridou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Borelii.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Prepise vlastnost CurrentCulture aktualniho vlakna pro vsechny
        ///   vyhledani prostredku pomoci teto tridy prostredku.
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
        
        internal static string MaximumValueShouldBeInInterval1327 {
            get {
                return ResourceManager.GetString("MaximumValueShouldBeInInterval1327", resourceCulture);
            }
        }
        
        internal static string MaximumValueTest {
            get {
                return ResourceManager.GetString("MaximumValueTest", resourceCulture);
            }
        }
        
        internal static string rptAI {
            get {
                return ResourceManager.GetString("rptAI", resourceCulture);
            }
        }
        
        internal static string rptAlbumine {
            get {
                return ResourceManager.GetString("rptAlbumine", resourceCulture);
            }
        }
        
        internal static string rptAntibodyIndex {
            get {
                return ResourceManager.GetString("rptAntibodyIndex", resourceCulture);
            }
        }
        
        internal static string rptAntibodyIndexBorreliaIgGIgM {
            get {
                return ResourceManager.GetString("rptAntibodyIndexBorreliaIgGIgM", resourceCulture);
            }
        }
        
        internal static string rptArbitraryUnits {
            get {
                return ResourceManager.GetString("rptArbitraryUnits", resourceCulture);
            }
        }
        
        internal static string rptClinicalChemistry {
            get {
                return ResourceManager.GetString("rptClinicalChemistry", resourceCulture);
            }
        }
        
        internal static string rptExtinctionA450 {
            get {
                return ResourceManager.GetString("rptExtinctionA450", resourceCulture);
            }
        }
        
        internal static string rptGL {
            get {
                return ResourceManager.GetString("rptGL", resourceCulture);
            }
        }
        
        internal static string rptHematoliquorBarier {
            get {
                return ResourceManager.GetString("rptHematoliquorBarier", resourceCulture);
            }
        }
        
        internal static string rptHodnotaQAlb {
            get {
                return ResourceManager.GetString("rptHodnotaQAlb", resourceCulture);
            }
        }
        
        internal static string rptIgG {
            get {
                return ResourceManager.GetString("rptIgG", resourceCulture);
            }
        }
        
        internal static string rptIgM {
            get {
                return ResourceManager.GetString("rptIgM", resourceCulture);
            }
        }
        
        internal static string rptLiquor {
            get {
                return ResourceManager.GetString("rptLiquor", resourceCulture);
            }
        }
        
        internal static string rptLiquorNo {
            get {
                return ResourceManager.GetString("rptLiquorNo", resourceCulture);
            }
        }
        
        internal static string rptMgL {
            get {
                return ResourceManager.GetString("rptMgL", resourceCulture);
            }
        }
        
        internal static string rptName {
            get {
                return ResourceManager.GetString("rptName", resourceCulture);
            }
        }
        
        internal static string rptNativeNo {
            get {
                return ResourceManager.GetString("rptNativeNo", resourceCulture);
            }
        }
        
        internal static string rptNotes {
            get {
                return ResourceManager.GetString("rptNotes", resourceCulture);
            }
        }
        
        internal static string rptPatient {
            get {
                return ResourceManager.GetString("rptPatient", resourceCulture);
            }
        }
        
        internal static string rptProbe {
            get {
                return ResourceManager.GetString("rptProbe", resourceCulture);
            }
        }
        
        internal static string rptQ {
            get {
                return ResourceManager.GetString("rptQ", resourceCulture);
            }
        }
        
        internal static string rptQalb {
            get {
                return ResourceManager.GetString("rptQalb", resourceCulture);
            }
        }
        
        internal static string rptQlim {
            get {
                return ResourceManager.GetString("rptQlim", resourceCulture);
            }
        }
        
        internal static string rptQspec {
            get {
                return ResourceManager.GetString("rptQspec", resourceCulture);
            }
        }
        
        internal static string rptResults {
            get {
                return ResourceManager.GetString("rptResults", resourceCulture);
            }
        }
        
        internal static string rptSampleCollection {
            get {
                return ResourceManager.GetString("rptSampleCollection", resourceCulture);
            }
        }
        
        internal static string rptSerum {
            get {
                return ResourceManager.GetString("rptSerum", resourceCulture);
            }
        }
        
        internal static string rptSerumNo {
            get {
                return ResourceManager.GetString("rptSerumNo", resourceCulture);
            }
        }
        
        internal static string rptSpecificAntibodies {
            get {
                return ResourceManager.GetString("rptSpecificAntibodies", resourceCulture);
            }
        }
        
        internal static string rptStavHematolikvoroveBariery {
            get {
                return ResourceManager.GetString("rptStavHematolikvoroveBariery", resourceCulture);
            }
        }
        
        internal static string rptUnit {
            get {
                return ResourceManager.GetString("rptUnit", resourceCulture);
            }
        }
        
        internal static string rptWard {
            get {
                return ResourceManager.GetString("rptWard", resourceCulture);
            }
        }
        
        internal static string strAbout {
            get {
                return ResourceManager.GetString("strAbout", resourceCulture);
            }
        }
        
        internal static string strActualDatabaseWillBeOverwriten {
            get {
                return ResourceManager.GetString("strActualDatabaseWillBeOverwriten", resourceCulture);
            }
        }
        
        internal static string strAndAllOpenedWindowsWillBeClosed {
            get {
                return ResourceManager.GetString("strAndAllOpenedWindowsWillBeClosed", resourceCulture);
            }
        }
        
        internal static string strApplicationIsNotLicensed {
            get {
                return ResourceManager.GetString("strApplicationIsNotLicensed", resourceCulture);
            }
        }
        
        internal static string strBoundaryResult {
            get {
                return ResourceManager.GetString("strBoundaryResult", resourceCulture);
            }
        }
        
        internal static string strCalibration {
            get {
                return ResourceManager.GetString("strCalibration", resourceCulture);
            }
        }
        
        internal static string strCalibrationDelete {
            get {
                return ResourceManager.GetString("strCalibrationDelete", resourceCulture);
            }
        }
        
        internal static string strDeletePatient {
            get {
                return ResourceManager.GetString("strDeletePatient", resourceCulture);
            }
        }
        
        internal static string strDeletePatientValues {
            get {
                return ResourceManager.GetString("strDeletePatientValues", resourceCulture);
            }
        }
        
        internal static string strFileDoesNotExist {
            get {
                return ResourceManager.GetString("strFileDoesNotExist", resourceCulture);
            }
        }
        
        internal static string strFunctionCanNotBeDisplayed {
            get {
                return ResourceManager.GetString("strFunctionCanNotBeDisplayed", resourceCulture);
            }
        }
        
        internal static string strHeavy {
            get {
                return ResourceManager.GetString("strHeavy", resourceCulture);
            }
        }
        
        internal static string strImportWasSuccessfull {
            get {
                return ResourceManager.GetString("strImportWasSuccessfull", resourceCulture);
            }
        }
        
        internal static string strInformation {
            get {
                return ResourceManager.GetString("strInformation", resourceCulture);
            }
        }
        
        internal static string strIntratekalniSynteza {
            get {
                return ResourceManager.GetString("strIntratekalniSynteza", resourceCulture);
            }
        }
        
        internal static string strLicense {
            get {
                return ResourceManager.GetString("strLicense", resourceCulture);
            }
        }
        
        internal static string strLicenseIsNotValid {
            get {
                return ResourceManager.GetString("strLicenseIsNotValid", resourceCulture);
            }
        }
        
        internal static string strLight {
            get {
                return ResourceManager.GetString("strLight", resourceCulture);
            }
        }
        
        internal static string strLow {
            get {
                return ResourceManager.GetString("strLow", resourceCulture);
            }
        }
        
        internal static string strMiddle {
            get {
                return ResourceManager.GetString("strMiddle", resourceCulture);
            }
        }
        
        internal static string strNegativeResult {
            get {
                return ResourceManager.GetString("strNegativeResult", resourceCulture);
            }
        }
        
        internal static string strNextDilutionNecessary {
            get {
                return ResourceManager.GetString("strNextDilutionNecessary", resourceCulture);
            }
        }
        
        internal static string strNoDeterminationNegative {
            get {
                return ResourceManager.GetString("strNoDeterminationNegative", resourceCulture);
            }
        }
        
        internal static string strNoDeterminationNotTested {
            get {
                return ResourceManager.GetString("strNoDeterminationNotTested", resourceCulture);
            }
        }
        
        internal static string strNoMatch {
            get {
                return ResourceManager.GetString("strNoMatch", resourceCulture);
            }
        }
        
        internal static string strNormal {
            get {
                return ResourceManager.GetString("strNormal", resourceCulture);
            }
        }
        
        internal static string strPatientIsAllreadyAssignedToThisCalibration {
            get {
                return ResourceManager.GetString("strPatientIsAllreadyAssignedToThisCalibration", resourceCulture);
            }
        }
        
        internal static string strPOSITIVEResult {
            get {
                return ResourceManager.GetString("strPOSITIVEResult", resourceCulture);
            }
        }
        
        internal static string strRealyDeleteCalibration {
            get {
                return ResourceManager.GetString("strRealyDeleteCalibration", resourceCulture);
            }
        }
        
        internal static string strRealyDeletePatient {
            get {
                return ResourceManager.GetString("strRealyDeletePatient", resourceCulture);
            }
        }
        
        internal static string strRestoreDatabase {
            get {
                return ResourceManager.GetString("strRestoreDatabase", resourceCulture);
            }
        }
        
        internal static string strUlozitZmeny {
            get {
                return ResourceManager.GetString("strUlozitZmeny", resourceCulture);
            }
        }
        
        internal static string strUnknown {
            get {
                return ResourceManager.GetString("strUnknown", resourceCulture);
            }
        }
    }
}
