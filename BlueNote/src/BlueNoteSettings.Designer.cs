namespace BlueNote {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class BlueNoteSettings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Mono's provider writes every property on Save, the ones this instance never read as
        /// blanks. So the values this instance did not change are read anew first, and the saved
        /// file keeps what other instances saved.
        /// </summary>
        public override void Save() {
            var changed = new global::System.Collections.Generic.Dictionary<string, object>();
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues) {
                if (value.IsDirty) changed[value.Name] = value.PropertyValue;
            }
            this.Reload();
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                this[property.Name] = changed.ContainsKey(property.Name) ? changed[property.Name] : this[property.Name];
            }
            base.Save();
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public string Main_State {
            get {
                return ((string)(this["Main_State"]));
            }
            set {
                this["Main_State"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public string Main_ChildState {
            get {
                return ((string)(this["Main_ChildState"]));
            }
            set {
                this["Main_ChildState"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800")]
        public int Main_Width {
            get {
                return ((int)(this["Main_Width"]));
            }
            set {
                this["Main_Width"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600")]
        public int Main_Height {
            get {
                return ((int)(this["Main_Height"]));
            }
            set {
                this["Main_Height"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Menu_CmdMode {
            get {
                return ((int)(this["Menu_CmdMode"]));
            }
            set {
                this["Menu_CmdMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Menu_StatusBar {
            get {
                return ((bool)(this["Menu_StatusBar"]));
            }
            set {
                this["Menu_StatusBar"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Menu_PropWnd {
            get {
                return ((bool)(this["Menu_PropWnd"]));
            }
            set {
                this["Menu_PropWnd"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Menu_RememberHist {
            get {
                return ((bool)(this["Menu_RememberHist"]));
            }
            set {
                this["Menu_RememberHist"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Menu_ResultsNewDoc {
            get {
                return ((bool)(this["Menu_ResultsNewDoc"]));
            }
            set {
                this["Menu_ResultsNewDoc"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public string[] MRU {
            get {
                return ((string[])(this["MRU"]));
            }
            set {
                this["MRU"] = value;
            }
        }

        public void MruSetPaths(
                System.Collections.Generic.IEnumerable<string> paths, int size) {
            string[] arr = new string[size];
            int i = 0;
            foreach (string path in paths) {
                if (i == size) break;
                arr[i++] = path;
            }
            this.MRU = arr;
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128")]
        public int TrshDlg_Threshold {
            get {
                return ((int)(this["TrshDlg_Threshold"]));
            }
            set {
                this["TrshDlg_Threshold"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ImageCalculatorDlg_Type {
            get {
                return ((int)(this["ImageCalculatorDlg_Type"]));
            }
            set {
                this["ImageCalculatorDlg_Type"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ImageCalculatorDlg_Op {
            get {
                return ((int)(this["ImageCalculatorDlg_Op"]));
            }
            set {
                this["ImageCalculatorDlg_Op"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        public float ImageCalculatorDlg_R1 {
            get {
                return ((float)(this["ImageCalculatorDlg_R1"]));
            }
            set {
                this["ImageCalculatorDlg_R1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        public float ImageCalculatorDlg_G1 {
            get {
                return ((float)(this["ImageCalculatorDlg_G1"]));
            }
            set {
                this["ImageCalculatorDlg_G1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        public float ImageCalculatorDlg_B1 {
            get {
                return ((float)(this["ImageCalculatorDlg_B1"]));
            }
            set {
                this["ImageCalculatorDlg_B1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        public float ImageCalculatorDlg_R2 {
            get {
                return ((float)(this["ImageCalculatorDlg_R2"]));
            }
            set {
                this["ImageCalculatorDlg_R2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        public float ImageCalculatorDlg_G2 {
            get {
                return ((float)(this["ImageCalculatorDlg_G2"]));
            }
            set {
                this["ImageCalculatorDlg_G2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        public float ImageCalculatorDlg_B2 {
            get {
                return ((float)(this["ImageCalculatorDlg_B2"]));
            }
            set {
                this["ImageCalculatorDlg_B2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        public float ImageCalculatorDlg_V1 {
            get {
                return ((float)(this["ImageCalculatorDlg_V1"]));
            }
            set {
                this["ImageCalculatorDlg_V1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        public float ImageCalculatorDlg_V2 {
            get {
                return ((float)(this["ImageCalculatorDlg_V2"]));
            }
            set {
                this["ImageCalculatorDlg_V2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int MeanDlg_Size {
            get {
                return ((int)(this["MeanDlg_Size"]));
            }
            set {
                this["MeanDlg_Size"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int GaussDlg_Size {
            get {
                return ((int)(this["GaussDlg_Size"]));
            }
            set {
                this["GaussDlg_Size"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int MedianDlg_Size {
            get {
                return ((int)(this["MedianDlg_Size"]));
            }
            set {
                this["MedianDlg_Size"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int SharpenDlg_Size {
            get {
                return ((int)(this["SharpenDlg_Size"]));
            }
            set {
                this["SharpenDlg_Size"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int LaplaceDlg_Size {
            get {
                return ((int)(this["LaplaceDlg_Size"]));
            }
            set {
                this["LaplaceDlg_Size"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3,3,2,2,1,1,1,1,1,1,1,1,1,9,0")]
        public string ConvolveDlg_Kernel {
            get {
                return ((string)(this["ConvolveDlg_Kernel"]));
            }
            set {
                this["ConvolveDlg_Kernel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5,5,3,3,00100,01110,11111,01110,00100")]
        public string MorphoDlg_Strel {
            get {
                return ((string)(this["MorphoDlg_Strel"]));
            }
            set {
                this["MorphoDlg_Strel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MorphoDlg_El_MultiStrel {
            get {
                return ((bool)(this["MorphoDlg_El_MultiStrel"]));
            }
            set {
                this["MorphoDlg_El_MultiStrel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MorphoDlg_El_ByRec {
            get {
                return ((bool)(this["MorphoDlg_El_ByRec"]));
            }
            set {
                this["MorphoDlg_El_ByRec"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MorphoDlg_El_Op {
            get {
                return ((int)(this["MorphoDlg_El_Op"]));
            }
            set {
                this["MorphoDlg_El_Op"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public int MorphoDlg_El_El {
            get {
                return ((int)(this["MorphoDlg_El_El"]));
            }
            set {
                this["MorphoDlg_El_El"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int MorphoDlg_El_Size {
            get {
                return ((int)(this["MorphoDlg_El_Size"]));
            }
            set {
                this["MorphoDlg_El_Size"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MorphoDlg_Ft_MultiStrel {
            get {
                return ((bool)(this["MorphoDlg_Ft_MultiStrel"]));
            }
            set {
                this["MorphoDlg_Ft_MultiStrel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MorphoDlg_Ft_ByRec {
            get {
                return ((bool)(this["MorphoDlg_Ft_ByRec"]));
            }
            set {
                this["MorphoDlg_Ft_ByRec"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MorphoDlg_Ft_Op {
            get {
                return ((int)(this["MorphoDlg_Ft_Op"]));
            }
            set {
                this["MorphoDlg_Ft_Op"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public int MorphoDlg_Ft_El {
            get {
                return ((int)(this["MorphoDlg_Ft_El"]));
            }
            set {
                this["MorphoDlg_Ft_El"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int MorphoDlg_Ft_Size {
            get {
                return ((int)(this["MorphoDlg_Ft_Size"]));
            }
            set {
                this["MorphoDlg_Ft_Size"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MorphoDlg_HP_MultiStrel {
            get {
                return ((bool)(this["MorphoDlg_HP_MultiStrel"]));
            }
            set {
                this["MorphoDlg_HP_MultiStrel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MorphoDlg_HP_ByRec {
            get {
                return ((bool)(this["MorphoDlg_HP_ByRec"]));
            }
            set {
                this["MorphoDlg_HP_ByRec"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MorphoDlg_HP_Op {
            get {
                return ((int)(this["MorphoDlg_HP_Op"]));
            }
            set {
                this["MorphoDlg_HP_Op"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public int MorphoDlg_HP_El {
            get {
                return ((int)(this["MorphoDlg_HP_El"]));
            }
            set {
                this["MorphoDlg_HP_El"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int MorphoDlg_HP_Size {
            get {
                return ((int)(this["MorphoDlg_HP_Size"]));
            }
            set {
                this["MorphoDlg_HP_Size"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HitAndMissDlg_TillNoEffect {
            get {
                return ((bool)(this["HitAndMissDlg_TillNoEffect"]));
            }
            set {
                this["HitAndMissDlg_TillNoEffect"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.01")]
        public double HitAndMissDlg_Epsilon {
            get {
                return ((double)(this["HitAndMissDlg_Epsilon"]));
            }
            set {
                this["HitAndMissDlg_Epsilon"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int HitAndMissDlg_MaxIter {
            get {
                return ((int)(this["HitAndMissDlg_MaxIter"]));
            }
            set {
                this["HitAndMissDlg_MaxIter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Skeleton#Thinning#3,3,2,2,hhh,0h0,mmm#3,3,2,2,h0m,hhm,h0m#3,3,2,2,mmm,0h0,hhh#3,3,2,2" +
            ",m0h,mhh,m0h#3,3,2,2,0h0,mhh,mm0#3,3,2,2,0h0,hhm,0mm#3,3,2,2,0mm,hhm,0h0#3,3,2,2" +
            ",mm0,mhh,0h0@Pruning#Thinning#3,3,2,2,m00,mhm,mmm#3,3,2,2,mmm,mh0,mm0#3,3,2,2,mmm" +
            ",mhm,00m#3,3,2,2,0mm,0hm,mmm#3,3,2,2,00m,mhm,mmm#3,3,2,2,mm0,mh0,mmm#3,3,2,2,mmm" +
            ",mhm,m00#3,3,2,2,mmm,0hm,0mm#3,3,2,2,hhh,0h0,mmm#3,3,2,2,h0m,hhm,h0m#3,3,2,2,mmm" +
            ",0h0,hhh#3,3,2,2,m0h,mhh,m0h@Convex hull#Thickening#3,3,2,2,hhh,0mh,000#3,3,2,2,h" +
            "h0,hm0,h00#3,3,2,2,000,hm0,hhh#3,3,2,2,00h,0mh,0hh#3,3,2,2,hhh,hm0,000#3,3,2,2,h0" +
            "0,hm0,hh0#3,3,2,2,000,0mh,hhh#3,3,2,2,0hh,0mh,00h@Detect bottom-left corners#Hit-" +
            "and-Miss#3,3,2,2,0h0,mhh,mm0")]
        public string HitAndMissDlg_StrelColls {
            get {
                return ((string)(this["HitAndMissDlg_StrelColls"]));
            }
            set {
                this["HitAndMissDlg_StrelColls"] = value;
            }
        }

        public string[] HitAndMissDlg_GetColls() {
            return HitAndMissDlg_StrelColls.Split('@');
        }

        public void HitAndMissDlg_SetColls(
                System.Collections.Generic.IEnumerable<string> coll, int size) {
            string[] arr = new string[size];
            int i = 0;
            foreach (string path in coll) {
                if (i == size) break;
                arr[i++] = path;
            }
            this.HitAndMissDlg_StrelColls = string.Join("@", arr);
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int HitAndMissDlg_SelectedStrelColl {
            get {
                return ((int)(this["HitAndMissDlg_SelectedStrelColl"]));
            }
            set {
                this["HitAndMissDlg_SelectedStrelColl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int MorphoGeoTransformDlg_Op {
            get {
                return ((int)(this["MorphoGeoTransformDlg_Op"]));
            }
            set {
                this["MorphoGeoTransformDlg_Op"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MorphoGeoTransformDlg_TillNoEffect {
            get {
                return ((bool)(this["MorphoGeoTransformDlg_TillNoEffect"]));
            }
            set {
                this["MorphoGeoTransformDlg_TillNoEffect"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.001")]
        public double MorphoGeoTransformDlg_Epsilon {
            get {
                return ((double)(this["MorphoGeoTransformDlg_Epsilon"]));
            }
            set {
                this["MorphoGeoTransformDlg_Epsilon"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int MorphoGeoTransformDlg_MaxIter {
            get {
                return ((int)(this["MorphoGeoTransformDlg_MaxIter"]));
            }
            set {
                this["MorphoGeoTransformDlg_MaxIter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MorphoGranDlg_MultiStrel {
            get {
                return ((bool)(this["MorphoGranDlg_MultiStrel"]));
            }
            set {
                this["MorphoGranDlg_MultiStrel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MorphoGranDlg_ByRec {
            get {
                return ((bool)(this["MorphoGranDlg_ByRec"]));
            }
            set {
                this["MorphoGranDlg_ByRec"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int MorphoGranDlg_Op {
            get {
                return ((int)(this["MorphoGranDlg_Op"]));
            }
            set {
                this["MorphoGranDlg_Op"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public int MorphoGranDlg_El {
            get {
                return ((int)(this["MorphoGranDlg_El"]));
            }
            set {
                this["MorphoGranDlg_El"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int MorphoGranDlg_Size {
            get {
                return ((int)(this["MorphoGranDlg_Size"]));
            }
            set {
                this["MorphoGranDlg_Size"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MorphoGranDlg_Images {
            get {
                return ((int)(this["MorphoGranDlg_Images"]));
            }
            set {
                this["MorphoGranDlg_Images"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MorphoGranDlg_GenNames {
            get {
                return ((bool)(this["MorphoGranDlg_GenNames"]));
            }
            set {
                this["MorphoGranDlg_GenNames"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Granulometry_")]
        public string MorphoGranDlg_NamePrefix {
            get {
                return ((string)(this["MorphoGranDlg_NamePrefix"]));
            }
            set {
                this["MorphoGranDlg_NamePrefix"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MorphoGranDlg_MapType {
            get {
                return ((int)(this["MorphoGranDlg_MapType"]));
            }
            set {
                this["MorphoGranDlg_MapType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int MorphoGranDlg_MapRadius {
            get {
                return ((int)(this["MorphoGranDlg_MapRadius"]));
            }
            set {
                this["MorphoGranDlg_MapRadius"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MorphoGranDlg_Norm0 {
            get {
                return ((int)(this["MorphoGranDlg_Norm0"]));
            }
            set {
                this["MorphoGranDlg_Norm0"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        public int MorphoGranDlg_Norm255 {
            get {
                return ((int)(this["MorphoGranDlg_Norm255"]));
            }
            set {
                this["MorphoGranDlg_Norm255"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public string[] MorphoHistoryDlg_Seq {
            get {
                return ((string[])(this["MorphoHistoryDlg_Seq"]));
            }
            set {
                this["MorphoHistoryDlg_Seq"] = value;
            }
        }

        public void MorphoHistoryDlg_AddItem(string item) {
            int length = (MorphoHistoryDlg_Seq != null) ? MorphoHistoryDlg_Seq.Length : 0;
            if(++length > 20) length = 20;
            string[] arr = new string[length];
            arr[0] = item;
            for(int i = 1; i < arr.Length; i++) {
                arr[i] = MorphoHistoryDlg_Seq[i-1];
            }
            MorphoHistoryDlg_Seq = arr;
        }

        // Settings of the dialogs from an earlier version (ArithmeticDlg, GaussDlg, MorphoUsersStrelDlg,
        // MorphoSequenceDlg, MorphoReconstructionDlg).

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ArithmeticDlg_Type {
            get {
                return ((int)(this["ArithmeticDlg_Type"]));
            }
            set {
                this["ArithmeticDlg_Type"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ArithmeticDlg_Op {
            get {
                return ((int)(this["ArithmeticDlg_Op"]));
            }
            set {
                this["ArithmeticDlg_Op"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float ArithmeticDlg_R1 {
            get {
                return ((float)(this["ArithmeticDlg_R1"]));
            }
            set {
                this["ArithmeticDlg_R1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float ArithmeticDlg_G1 {
            get {
                return ((float)(this["ArithmeticDlg_G1"]));
            }
            set {
                this["ArithmeticDlg_G1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float ArithmeticDlg_B1 {
            get {
                return ((float)(this["ArithmeticDlg_B1"]));
            }
            set {
                this["ArithmeticDlg_B1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float ArithmeticDlg_R2 {
            get {
                return ((float)(this["ArithmeticDlg_R2"]));
            }
            set {
                this["ArithmeticDlg_R2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float ArithmeticDlg_G2 {
            get {
                return ((float)(this["ArithmeticDlg_G2"]));
            }
            set {
                this["ArithmeticDlg_G2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float ArithmeticDlg_B2 {
            get {
                return ((float)(this["ArithmeticDlg_B2"]));
            }
            set {
                this["ArithmeticDlg_B2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float ArithmeticDlg_V1 {
            get {
                return ((float)(this["ArithmeticDlg_V1"]));
            }
            set {
                this["ArithmeticDlg_V1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float ArithmeticDlg_V2 {
            get {
                return ((float)(this["ArithmeticDlg_V2"]));
            }
            set {
                this["ArithmeticDlg_V2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double GaussDlg_Sigma {
            get {
                return ((double)(this["GaussDlg_Sigma"]));
            }
            set {
                this["GaussDlg_Sigma"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GaussDlg_Sharpen {
            get {
                return ((bool)(this["GaussDlg_Sharpen"]));
            }
            set {
                this["GaussDlg_Sharpen"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MorphoStrelDlg_Op {
            get {
                return ((int)(this["MorphoStrelDlg_Op"]));
            }
            set {
                this["MorphoStrelDlg_Op"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5,5,3,3,00100,01110,11111,01110,00100")]
        public string MorphoStrelDlg_Strel {
            get {
                return ((string)(this["MorphoStrelDlg_Strel"]));
            }
            set {
                this["MorphoStrelDlg_Strel"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MorphoHitAndMissDlg_Op {
            get {
                return ((int)(this["MorphoHitAndMissDlg_Op"]));
            }
            set {
                this["MorphoHitAndMissDlg_Op"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3,3,2,2,000,000,000")]
        public string MorphoHitAndMissDlg_Strel {
            get {
                return ((string)(this["MorphoHitAndMissDlg_Strel"]));
            }
            set {
                this["MorphoHitAndMissDlg_Strel"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public string[] MorphoSeqDlg_Seq {
            get {
                return ((string[])(this["MorphoSeqDlg_Seq"]));
            }
            set {
                this["MorphoSeqDlg_Seq"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ReconstructionDlg_Op {
            get {
                return ((int)(this["ReconstructionDlg_Op"]));
            }
            set {
                this["ReconstructionDlg_Op"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReconstructionDlg_NoEffect {
            get {
                return ((bool)(this["ReconstructionDlg_NoEffect"]));
            }
            set {
                this["ReconstructionDlg_NoEffect"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.001")]
        public double ReconstructionDlg_Epsilon {
            get {
                return ((double)(this["ReconstructionDlg_Epsilon"]));
            }
            set {
                this["ReconstructionDlg_Epsilon"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int ReconstructionDlg_MaxIter {
            get {
                return ((int)(this["ReconstructionDlg_MaxIter"]));
            }
            set {
                this["ReconstructionDlg_MaxIter"] = value;
            }
        }

        public void MorphoSeqDlg_SetItems(
                System.Collections.Generic.IEnumerable<string> items, int size) {
            string[] arr = new string[size];
            int i = 0;
            foreach (string item in items) {
                if (i == size) break;
                arr[i++] = item;
            }
            this.MorphoSeqDlg_Seq = arr;
        }
    }
}
