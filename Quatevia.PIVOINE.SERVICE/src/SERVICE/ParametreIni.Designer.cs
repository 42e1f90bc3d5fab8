namespace Quatevia.PIVOINE.SERVICE
{
    using System.Reflection;
    using System.Resources;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Globalization;

    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    /// <remarks>
    ///   Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    ///   à l'aide d'un outil, tel que ResGen ou Visual Studio.
    ///   Afin d'ajouter ou de supprimer un membre, modifiez le fichier .ResX, puis relancez ResGen
    ///   avec les commutateurs /str ou recréez votre projet VS.
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal class ParametreIni
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

		internal ParametreIni()
        {
        }

        /// <summary>
        ///   Retourne l'instance de System.Resources.ResourceManager mise en cache par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quatevia.PIVOINE.SERVICE.ParametreIni", typeof(ParametreIni).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string ANNEE
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41630), resourceCulture);
            }
        }

        internal static string FINESS
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41644), resourceCulture);
            }
        }

        internal static string FINESS_EJ
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41660), resourceCulture);
            }
        }

        internal static string FINESS_GEO
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41682), resourceCulture);
            }
        }

        internal static string STATUT
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41706), resourceCulture);
            }
        }

        internal static string STATUT_DGF
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41722), resourceCulture);
            }
        }

        internal static string STATUT_OQN
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41746), resourceCulture);
            }
        }

        internal static string TRAITEMENT
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41770), resourceCulture);
            }
        }

        internal static string TRIMESTRE
        {
            get
            {
                return ResourceManager.GetString(MemoryPatching.Patcher.DecryptString(41794), resourceCulture);
            }
        }
    }
}
