namespace DORDALIA.CSVDataStructureConverter.Properties {
    using System;
    
    
    /// <summary>
    ///   Classe di risorse di tipo protetto per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento come ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DORDALIA.CSVDataStructureConverter.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse di tipo protetto.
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
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap arrow_03 {
            get {
                object obj = ResourceManager.GetObject("arrow_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap arrows_down {
            get {
                object obj = ResourceManager.GetObject("arrows_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap arrows_up {
            get {
                object obj = ResourceManager.GetObject("arrows_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap bgHeader {
            get {
                object obj = ResourceManager.GetObject("bgHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap breadcrumb {
            get {
                object obj = ResourceManager.GetObject("breadcrumb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata.
        /// </summary>
        internal static string CSVDataStructureConverter_Licence_txt {
            get {
                return ResourceManager.GetString("CSVDataStructureConverter.Licence.txt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Byte[] localizzata.
        /// </summary>
        internal static byte[] ECSquareSansPro_Regular {
            get {
                object obj = ResourceManager.GetObject("ECSquareSansPro_Regular", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_annulla_16 {
            get {
                object obj = ResourceManager.GetObject("icons8_annulla_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_apri_cartella_16 {
            get {
                object obj = ResourceManager.GetObject("icons8_apri_cartella_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_casella_di_controllo_selezionata_2_16 {
            get {
                object obj = ResourceManager.GetObject("icons8_casella_di_controllo_selezionata_2_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_chiudi_la_finestra_16 {
            get {
                object obj = ResourceManager.GetObject("icons8_chiudi_la_finestra_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_creare_nuovo_16 {
            get {
                object obj = ResourceManager.GetObject("icons8_creare_nuovo_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_grafico_combinato_16 {
            get {
                object obj = ResourceManager.GetObject("icons8_grafico_combinato_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_nuovo_da_copia_16 {
            get {
                object obj = ResourceManager.GetObject("icons8_nuovo_da_copia_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_organizzazione_16 {
            get {
                object obj = ResourceManager.GetObject("icons8_organizzazione_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_prova_superata_48 {
            get {
                object obj = ResourceManager.GetObject("icons8_prova_superata_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_salva_16 {
            get {
                object obj = ResourceManager.GetObject("icons8_salva_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_save_to_grid_24 {
            get {
                object obj = ResourceManager.GetObject("icons8_save_to_grid_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_uscita_16 {
            get {
                object obj = ResourceManager.GetObject("icons8_uscita_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap logo_en {
            get {
                object obj = ResourceManager.GetObject("logo_en", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap services_separator {
            get {
                object obj = ResourceManager.GetObject("services_separator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap title_en {
            get {
                object obj = ResourceManager.GetObject("title_en", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
