/*
 * Exposes named strings kept in the assembly's embedded resources through static read-only
 * properties of one internal class. The first read of any property creates a shared
 * ResourceManager and stores it in a static field, and every later read reuses it. Each property
 * gets its resource key from MemoryPatching.Patcher.DecryptString, using an integer literal that
 * belongs to that property alone, and then looks the key up with the culture held in the static
 * Culture property. Setting Culture is the only call order that matters: it changes the text that
 * every property returns from then on.
 */
namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// DebuggerNonUserCode makes the debugger step over these members by default, so breakpoints
    /// placed inside the accessors may not stop when just-my-code debugging is on. The
    /// GeneratedCode attribute names the strongly typed resource builder as the source of the
    /// class's shape, so hand edits here should follow that same pattern if the class is
    /// regenerated.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Requete
    {
        /// <summary>
        /// Shared culture for every lookup in this class. It stays null until the Culture setter
        /// runs, and GetString treats a null culture as the current thread's CurrentUICulture. So
        /// by default the text can differ from thread to thread.
        /// </summary>
        private static System.Globalization.CultureInfo resourceCulture;
        /// <summary>
        /// Cached manager filled in lazily by the ResourceManager getter. It is static, so every
        /// property and every thread reads through the same instance once it exists.
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The constructor is internal and the class has only static members, so no instance is
        /// needed to read a resource. Creating one gives access to nothing extra.
        /// </summary>
        internal Requete()
        {
        }

        /// <summary>
        /// EditorBrowsable with the Advanced state hides this member from default IntelliSense
        /// lists. It stays fully callable by any code in the assembly.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // ReferenceEquals tests for null without calling any equality operator. There is
                // no lock, so two threads reading at the same moment may each build a manager and
                // the last assignment wins. Both are built from the same base name and assembly,
                // so later lookups resolve against the same embedded data.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name is the namespace followed by the class name, and it must match
                    // the name of the embedded resources file. If the class or namespace is
                    // renamed without renaming the resource, creating the manager still succeeds,
                    // but the first GetString call throws MissingManifestResourceException.
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("Quatevia.PIVOINE.SERVICE.Requete", typeof(Requete).Assembly);
                    // The manager is published to the static field only after it is fully built.
                    // Another thread therefore sees either null and builds its own, or sees a
                    // finished manager.
                    resourceMan = manager;
                }
                // Returns the cached instance on every call after the first. No disposal happens,
                // and the manager lives as long as the class.
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                // Returns null until something has been assigned. Null here does not mean
                // invariant culture: lookups then follow CurrentUICulture.
                return resourceCulture;
            }
            set
            {
                // No validation is done. Null is accepted and restores the default
                // thread-UI-culture behaviour for later lookups.
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Every property from here down follows one pattern. It computes a key from its own
        /// integer through MemoryPatching.Patcher.DecryptString, then asks the shared
        /// ResourceManager for that key in resourceCulture. Nothing is cached per property, so each
        /// read repeats both steps.
        /// </summary>
        internal static string CREATE_INDEX_HOSPPMSI_IDADMIN
        {
            get
            {
                // Key resolution happens on every call, before the lookup. If no entry under the
                // resulting key exists in the chosen culture or any fallback culture, GetString
                // returns null rather than throwing, so callers receive null.
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(36554), resourceCulture);
            }
        }

        /// <summary>
        /// The integer literal differs from the previous accessor's. No two properties in this
        /// class share a literal, so each name reaches its own key, as long as DecryptString maps
        /// distinct integers to distinct keys.
        /// </summary>
        internal static string CREATE_INDEX_HOSPPMSI_NOSEJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(36616), resourceCulture);
            }
        }

        /// <summary>
        /// Reading this accessor first calls the ResourceManager getter. On the very first read in
        /// the process, that creates the manager. Any of the properties can be the one that
        /// triggers creation, so no accessor must be read before the others.
        /// </summary>
        internal static string CREATE_INDEX_IDX_RPS_DATDEBSEQ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(36674), resourceCulture);
            }
        }

        internal static string CREATE_INDEX_IDX_RPS_DATENTSEJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(36738), resourceCulture);
            }
        }

        internal static string CREATE_INDEX_IDX_RPS_DATFINSEQ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(36802), resourceCulture);
            }
        }

        internal static string CREATE_INDEX_IDX_RPS_DATNAISS
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(36866), resourceCulture);
            }
        }

        internal static string CREATE_INDEX_IDX_RPS_IPP
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(36928), resourceCulture);
            }
        }

        /// <summary>
        /// ResourceManager falls back through the culture hierarchy for this key. A request under
        /// fr-CA checks fr-CA, then fr, then the neutral resources, and returns the first entry
        /// found.
        /// </summary>
        internal static string CREATE_INDEX_RPANOBS
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(36980), resourceCulture);
            }
        }

        internal static string CREATE_INDEX_RPSNOBS
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37024), resourceCulture);
            }
        }

        internal static string CREATE_INDEX_RPSNOSEJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37068), resourceCulture);
            }
        }

        internal static string CREATE_INDEX_TABCORNOBS
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37114), resourceCulture);
            }
        }

        internal static string CREATE_INDEX_TABCORNOSEJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37164), resourceCulture);
            }
        }

        internal static string CREATE_INDEX_TABCORNOSEJNOSEQ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37216), resourceCulture);
            }
        }

        internal static string CREATE_INDEX_TABCORNOSEQ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37278), resourceCulture);
            }
        }

        internal static string CREATE_INDEX_VARNOBS
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37330), resourceCulture);
            }
        }

        internal static string CREATE_INDEX_VARNOSEQ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37374), resourceCulture);
            }
        }

        /// <summary>
        /// The returned text is whatever the resource file holds under the key. These properties
        /// have no getter logic beyond the lookup, so changing the text means editing the embedded
        /// resource, not this class.
        /// </summary>
        internal static string CREATE_TABLE_ERR_100
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37420), resourceCulture);
            }
        }

        internal static string CREATE_TABLE_TABCOR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37464), resourceCulture);
            }
        }

        /// <summary>
        /// The CREATION_ group has its own keys, separate from the CREATE_ group above. Accessors
        /// with similar names are still independent lookups and can hold unrelated text.
        /// </summary>
        internal static string CREATION_INDEX_ANO_PMSI_NOSEJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37506), resourceCulture);
            }
        }

        internal static string CREATION_INDEX_ANOFIN
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37568), resourceCulture);
            }
        }

        internal static string CREATION_INDEX_ANOHOSP
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37614), resourceCulture);
            }
        }

        internal static string CREATION_INDEX_ERR_NOBS
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37662), resourceCulture);
            }
        }

        internal static string CREATION_INDEX_ERRCOD
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37712), resourceCulture);
            }
        }

        internal static string CREATION_INDEX_INFOSEJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37758), resourceCulture);
            }
        }

        internal static string CREATION_INDEX_NOSEJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37806), resourceCulture);
            }
        }

        internal static string CREATION_INDEX_TMPTABCOR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37850), resourceCulture);
            }
        }

        /// <summary>
        /// The value is computed at call time, so a read after Culture changes reflects the new
        /// culture even if an earlier read of the same property returned other text.
        /// </summary>
        internal static string CREATION_TABLE_ANO_FINAL
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37902), resourceCulture);
            }
        }

        internal static string CREATION_TABLE_ANO_HOSP
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(37954), resourceCulture);
            }
        }

        internal static string CREATION_TABLE_ANO_HOSP_TMP
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38004), resourceCulture);
            }
        }

        internal static string CREATION_TABLE_ANOPMSI
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38062), resourceCulture);
            }
        }

        internal static string CREATION_TABLE_ERR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38110), resourceCulture);
            }
        }

        internal static string CREATION_TABLE_ERR101
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38150), resourceCulture);
            }
        }

        internal static string CREATION_TABLE_HOSP_PMSI
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38196), resourceCulture);
            }
        }

        internal static string CREATION_TABLE_INFOSEJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38248), resourceCulture);
            }
        }

        internal static string CREATION_TABLE_LSTERR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38296), resourceCulture);
            }
        }

        internal static string CREATION_TABLE_RPA
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38342), resourceCulture);
            }
        }

        internal static string CREATION_TABLE_RPS
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38382), resourceCulture);
            }
        }

        internal static string CREATION_TABLE_TMPTABCOR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38422), resourceCulture);
            }
        }

        internal static string CREATION_TABLE_VAR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38474), resourceCulture);
            }
        }

        internal static string CREATION_TABLE_VARERR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38514), resourceCulture);
            }
        }

        /// <summary>
        /// Like every accessor, this can return null when the key is absent. Code that immediately
        /// passes the result on should expect that case.
        /// </summary>
        internal static string DELETE_ALL_ANO_HOSP
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38560), resourceCulture);
            }
        }

        internal static string DELETE_ANO_HOSP
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38602), resourceCulture);
            }
        }

        internal static string DELETE_ANOHOSP_IDADMIN
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38636), resourceCulture);
            }
        }

        internal static string DELETE_ERR_WHERE_RPS_ISNULL
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38684), resourceCulture);
            }
        }

        internal static string DELETE_HOSP_PMSI_NOSEJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38742), resourceCulture);
            }
        }

        internal static string DELETE_HOSP_PMSI_PAR_NOSEJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38790), resourceCulture);
            }
        }

        internal static string DELETE_INFOSEJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38846), resourceCulture);
            }
        }

        internal static string DELETE_VAR_NOBSISNULL
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38878), resourceCulture);
            }
        }

        internal static string DELETE_VARERR_WHERE_RPS_ISNULL
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38924), resourceCulture);
            }
        }

        /// <summary>
        /// Read-only: there is no setter, and nothing in this class can replace the text at
        /// runtime.
        /// </summary>
        internal static string DROP_ERR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(38988), resourceCulture);
            }
        }

        internal static string DROP_ERR_100
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39008), resourceCulture);
            }
        }

        internal static string DROP_ERR_101
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39036), resourceCulture);
            }
        }

        internal static string DROP_INFOSEJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39064), resourceCulture);
            }
        }

        internal static string DROP_LSTERR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39092), resourceCulture);
            }
        }

        internal static string DROP_RPA
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39118), resourceCulture);
            }
        }

        internal static string DROP_RPS
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39138), resourceCulture);
            }
        }

        /// <summary>
        /// Each read of this property triggers a fresh DecryptString call and GetString lookup. A
        /// loop that reads it many times does that work each time, so keeping the result in a local
        /// avoids the repeated cost.
        /// </summary>
        internal static string DROP_TABLE_ANO_FINAL
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39158), resourceCulture);
            }
        }

        internal static string DROP_TABLE_ANO_HOSP
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39202), resourceCulture);
            }
        }

        internal static string DROP_TABLE_ANO_HOSP_TMP
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39244), resourceCulture);
            }
        }

        internal static string DROP_TABLE_ANO_PMSI
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39294), resourceCulture);
            }
        }

        internal static string DROP_TABLE_HOSP_PMSI
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39336), resourceCulture);
            }
        }

        internal static string DROP_TABLE_TABCOR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39380), resourceCulture);
            }
        }

        internal static string DROP_TABLE_TMPTABCOR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39418), resourceCulture);
            }
        }

        internal static string DROP_VAR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39462), resourceCulture);
            }
        }

        internal static string DROP_VARERR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39482), resourceCulture);
            }
        }

        /// <summary>
        /// INSERT_ANO_FINAL and INSERT_ANO_FINAL2 below pass different integers. They therefore
        /// retrieve separate entries and are not aliases of each other.
        /// </summary>
        internal static string INSERT_ANO_FINAL
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39508), resourceCulture);
            }
        }

        internal static string INSERT_ANO_FINAL2
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39544), resourceCulture);
            }
        }

        internal static string INSERT_ANO_HOSP_TMP
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39582), resourceCulture);
            }
        }

        internal static string INSERT_ANO_HOSP_WO_DOUB
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39624), resourceCulture);
            }
        }

        internal static string INSERT_ANO_PMSI
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39674), resourceCulture);
            }
        }

        internal static string INSERT_ERR_100
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39708), resourceCulture);
            }
        }

        internal static string INSERT_ERR_100_RPA
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39740), resourceCulture);
            }
        }

        internal static string INSERT_ERR_101
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39780), resourceCulture);
            }
        }

        /// <summary>
        /// The long descriptive name has no effect on the lookup. Only the integer passed to
        /// DecryptString decides which entry is read, so renaming the property keeps its text,
        /// while changing the literal does not.
        /// </summary>
        internal static string INSERT_ERR_DATDEBSEQ_INF_DATENTSEJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39812), resourceCulture);
            }
        }

        internal static string INSERT_ERR_DATDEBSEQ_SUP_DATSOR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39884), resourceCulture);
            }
        }

        internal static string INSERT_ERR_DATFINSEQ_INF_DATDEBSEQ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(39950), resourceCulture);
            }
        }

        internal static string INSERT_ERR_DATFINSEQ_INF_DATENTSEJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40022), resourceCulture);
            }
        }

        internal static string INSERT_ERR_DATFINSEQ_SUP_DATSOR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40094), resourceCulture);
            }
        }

        internal static string INSERT_ERR_NOSEJ_SUP1
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40160), resourceCulture);
            }
        }

        internal static string INSERT_ERR101_IP_NOTNULL
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40206), resourceCulture);
            }
        }

        internal static string INSERT_ERR101_IPP_SUP1
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40258), resourceCulture);
            }
        }

        internal static string INSERT_HOSP_PMSI
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40306), resourceCulture);
            }
        }

        /// <summary>
        /// Resolution uses the shared resourceCulture field directly, the same field the Culture
        /// property exposes, so both paths stay consistent.
        /// </summary>
        internal static string INSERT_LST_ERR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40342), resourceCulture);
            }
        }

        /// <summary>
        /// The INSERTION_ group is separate from the INSERT_ group above. It has its own integers
        /// and so its own entries, whatever the similarity of the names.
        /// </summary>
        internal static string INSERTION_ANO_HOSP
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40374), resourceCulture);
            }
        }

        internal static string INSERTION_ERR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40414), resourceCulture);
            }
        }

        internal static string INSERTION_INFOSEJ_TABCOR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40444), resourceCulture);
            }
        }

        internal static string INSERTION_RPA
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40496), resourceCulture);
            }
        }

        internal static string INSERTION_RPS
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40526), resourceCulture);
            }
        }

        internal static string INSERTION_TABCOR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40556), resourceCulture);
            }
        }

        internal static string INSERTION_TMPTABCOR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40592), resourceCulture);
            }
        }

        internal static string INSERTION_VAR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40634), resourceCulture);
            }
        }

        internal static string INSERTION_VAR_ERR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40664), resourceCulture);
            }
        }

        /// <summary>
        /// Text for the SELECT_ properties is returned exactly as stored. The class does no
        /// formatting or substitution, so any placeholders in the stored text must be filled in by
        /// the caller.
        /// </summary>
        internal static string SELECT_ANO_FINAL
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40702), resourceCulture);
            }
        }

        internal static string SELECT_ERR_RPA
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40738), resourceCulture);
            }
        }

        internal static string SELECT_ERREUR_CTLS
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40770), resourceCulture);
            }
        }

        internal static string SELECT_HOSP_PMSI
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40810), resourceCulture);
            }
        }

        internal static string SELECT_IDADMIN_SUP_1
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40846), resourceCulture);
            }
        }

        internal static string SELECT_LSTERR_INNER_TABCOR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40890), resourceCulture);
            }
        }

        internal static string SELECT_NOSEJ_HOSP_PMSI
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40946), resourceCulture);
            }
        }

        internal static string SELECT_NOSEJ_SUP_1
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(40994), resourceCulture);
            }
        }

        internal static string SELECT_RPA
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41034), resourceCulture);
            }
        }

        internal static string SELECT_RPA_DATACT_NOBS
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41058), resourceCulture);
            }
        }

        internal static string SELECT_RPS
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41106), resourceCulture);
            }
        }

        internal static string SELECT_VAR_PAR_NOBS
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41130), resourceCulture);
            }
        }

        /// <summary>
        /// SYNC_OFF and SYNC_ON are two separate lookups with different integers. Nothing in this
        /// class ties them together or enforces an order of use.
        /// </summary>
        internal static string SYNC_OFF
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41172), resourceCulture);
            }
        }

        internal static string SYNC_ON
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41192), resourceCulture);
            }
        }

        /// <summary>
        /// The TABLE_ accessors follow the same lookup path as all the others. Their results depend
        /// on Culture at the moment of the call.
        /// </summary>
        internal static string TABLE_ERR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41210), resourceCulture);
            }
        }

        internal static string TABLE_RPA
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41232), resourceCulture);
            }
        }

        internal static string TABLE_RPS
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41254), resourceCulture);
            }
        }

        internal static string TABLE_VAR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41276), resourceCulture);
            }
        }

        internal static string TABLE_VARERR
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41298), resourceCulture);
            }
        }

        /// <summary>
        /// The UPDATE_ group behaves like the rest: a null result when the key is missing, and
        /// culture fallback otherwise.
        /// </summary>
        internal static string UPDATE_ANO_HOSP_TRIMIDADMIN
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41326), resourceCulture);
            }
        }

        internal static string UPDATE_HOSP_PMSI_TRIMIDADMIN
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41384), resourceCulture);
            }
        }

        internal static string UPDATE_HOSP_PMSI_TRIMNOSEJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41444), resourceCulture);
            }
        }

        /// <summary>
        /// This last accessor also goes through the lazily created manager. Adding a new property
        /// means adding a matching resource entry, and reusing the same getter shape keeps the
        /// first-read initialisation behaviour intact.
        /// </summary>
        internal static string UPDATE_TABCOR_TRIM_NOSEJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41500), resourceCulture);
            }
        }
    }
}
