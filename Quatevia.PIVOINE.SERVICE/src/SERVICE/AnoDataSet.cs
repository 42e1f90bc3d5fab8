#pragma warning disable 1591

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// DataSet fortement typé du compte-rendu du chaînage ANO-HOSP (anomalies de chaînage RPS) :
    /// table TYPE_ERREUR (un total par contrôle) et table ERREUR (une ligne par code retour en erreur).
    /// Ecrit en XML par ChainagePsy, affiché par frmReportView.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AnoDataSet : global::System.Data.DataSet
    {
        #region champs

        /// <summary>
        /// Set once in InitClass and returned by the TYPE_ERREUR property. It is the same object
        /// held in Tables, so rows added through either reference land in the same table.
        /// </summary>
        private TYPE_ERREURDataTable tableTYPE_ERREUR;

        /// <summary>
        /// Holds the second table, created after TYPE_ERREUR in InitClass and returned by the
        /// ERREUR property.
        /// </summary>
        private ERREURDataTable tableERREUR;

        #endregion champs

        #region constructeur

        /// <summary>
        /// DebuggerNonUserCode makes the debugger step over this member and every other member
        /// marked the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AnoDataSet()
        {
            // BeginInit and EndInit come from ISupportInitialize; the DataSet defers part of its
            // setup until EndInit. InitClass must therefore run between the two calls.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        #endregion constructeur

        #region proprietes

        /// <summary>
        /// Contrôles de chaînage (1 à 6) et leur nombre d'erreurs
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TYPE_ERREURDataTable TYPE_ERREUR
        {
            // Returns the table built in InitClass. The field is never reassigned in this code, so
            // a reference kept by a caller stays the live table.
            get { return this.tableTYPE_ERREUR; }
        }

        /// <summary>
        /// Erreurs de chaînage, une ligne par séjour / numéro séquentiel et contrôle
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ERREURDataTable ERREUR
        {
            get { return this.tableERREUR; }
        }

        #endregion proprietes

        #region initialisation

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass()
        {
            // DataSetName becomes the root element name when the DataSet is written to or read
            // from XML. The empty Prefix puts no namespace prefix on that element.
            this.DataSetName = "AnoDataSet";
            this.Prefix = "";
            // EnforceConstraints asks the DataSet to check constraints when rows change. Neither
            // table's InitClass declares a primary key, unique constraint or relation, so repeated
            // NumControl values in TYPE_ERREUR and repeated NumSejour values in ERREURS_ANO are
            // accepted.
            this.EnforceConstraints = true;
            this.tableTYPE_ERREUR = new TYPE_ERREURDataTable();
            // Tables are added in this order, so Tables[0] is TYPE_ERREUR and Tables[1] is
            // ERREURS_ANO. Code that reads Tables by position depends on it.
            base.Tables.Add(this.tableTYPE_ERREUR);
            this.tableERREUR = new ERREURDataTable();
            base.Tables.Add(this.tableERREUR);
        }

        #endregion initialisation

        #region table TYPE_ERREUR

        /// <summary>
        /// Table TYPE_ERREUR : NumControl, LibType, NbErreur
        /// </summary>
        public partial class TYPE_ERREURDataTable : global::System.Data.DataTable
        {
            /// <summary>
            /// Column objects are kept in fields so the typed row properties can index the row by
            /// DataColumn instead of looking the column up by name on each access.
            /// </summary>
            private global::System.Data.DataColumn columnNumControl;

            private global::System.Data.DataColumn columnLibType;

            private global::System.Data.DataColumn columnNbErreur;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TYPE_ERREURDataTable()
            {
                // TableName is the key for Tables["TYPE_ERREUR"] and the element name of each row
                // when the DataSet is written as XML.
                this.TableName = "TYPE_ERREUR";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NumControlColumn
            {
                get { return this.columnNumControl; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LibTypeColumn
            {
                get { return this.columnLibType; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NbErreurColumn
            {
                get { return this.columnNbErreur; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TYPE_ERREURRow this[int index]
            {
                // Casts the row at that position to the typed class. The cast holds because
                // NewRowFromBuilder makes every row of this table a TYPE_ERREURRow. An index
                // outside 0 to Count-1 makes Rows[index] throw IndexOutOfRangeException.
                get { return ((TYPE_ERREURRow)(this.Rows[index])); }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTYPE_ERREURRow(TYPE_ERREURRow row)
            {
                // The row must come from NewTYPE_ERREURRow on this same table and not be added
                // yet; Rows.Add throws ArgumentException for a row that already belongs to a
                // table. Fields left unset stay DBNull, since no column has a default value or
                // forbids DBNull.
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TYPE_ERREURRow NewTYPE_ERREURRow()
            {
                // NewRow calls NewRowFromBuilder, so the base result is already a TYPE_ERREURRow.
                // The new row is detached and counts in the table only after AddTYPE_ERREURRow.
                return ((TYPE_ERREURRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance()
            {
                // DataTable calls CreateInstance when Clone or Copy needs a new empty table, so
                // the result is of this typed class and not a plain DataTable.
                return new TYPE_ERREURDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                // Every row this table creates, through NewRow or while loading data, goes through
                // here. That is what makes the casts to TYPE_ERREURRow elsewhere in this class
                // hold.
                return new TYPE_ERREURRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType()
            {
                // Must name the same class that NewRowFromBuilder builds, since DataTable uses it
                // as the element type of the row arrays it creates.
                return typeof(TYPE_ERREURRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass()
            {
                // Column order sets the ordinals: NumControl is 0, LibType 1 and NbErreur 2, so an
                // ItemArray for this table reads NumControl, LibType, NbErreur.
                // MappingType.Element writes each value as a child element of the row in XML.
                // Assigning a value that cannot be converted to int to an int column throws.
                this.columnNumControl = new global::System.Data.DataColumn("NumControl", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumControl);
                this.columnLibType = new global::System.Data.DataColumn("LibType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLibType);
                this.columnNbErreur = new global::System.Data.DataColumn("NbErreur", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNbErreur);
            }
        }

        #endregion table TYPE_ERREUR

        #region table ERREUR

        /// <summary>
        /// Table ERREUR : NumSejour, NumSequentiel, LibCodeRetour, NumControl
        /// </summary>
        public partial class ERREURDataTable : global::System.Data.DataTable
        {
            private global::System.Data.DataColumn columnNumSejour;

            private global::System.Data.DataColumn columnNumSequentiel;

            private global::System.Data.DataColumn columnLibCodeRetour;

            private global::System.Data.DataColumn columnNumControl;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ERREURDataTable()
            {
                // The name set here is ERREURS_ANO, so Tables["ERREURS_ANO"] and the XML row
                // elements use that name, not the class or property name ERREUR.
                this.TableName = "ERREURS_ANO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NumSejourColumn
            {
                get { return this.columnNumSejour; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NumSequentielColumn
            {
                get { return this.columnNumSequentiel; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LibCodeRetourColumn
            {
                get { return this.columnLibCodeRetour; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NumControlColumn
            {
                get { return this.columnNumControl; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ERREURRow this[int index]
            {
                get { return ((ERREURRow)(this.Rows[index])); }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddERREURRow(ERREURRow row)
            {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ERREURRow NewERREURRow()
            {
                return ((ERREURRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance()
            {
                return new ERREURDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new ERREURRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType()
            {
                return typeof(ERREURRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass()
            {
                // NumSejour and NumSequentiel are strings, so a value such as "00012" keeps its
                // characters exactly as given. NumControl is an int, like the column of the same
                // name in TYPE_ERREUR. A row here can be matched to TYPE_ERREUR only by comparing
                // those two columns, since no DataRelation joins them.
                this.columnNumSejour = new global::System.Data.DataColumn("NumSejour", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumSejour);
                this.columnNumSequentiel = new global::System.Data.DataColumn("NumSequentiel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumSequentiel);
                this.columnLibCodeRetour = new global::System.Data.DataColumn("LibCodeRetour", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLibCodeRetour);
                this.columnNumControl = new global::System.Data.DataColumn("NumControl", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumControl);
            }
        }

        #endregion table ERREUR

        #region ligne TYPE_ERREUR

        /// <summary>
        /// Ligne fortement typée de la table TYPE_ERREUR
        /// </summary>
        public partial class TYPE_ERREURRow : global::System.Data.DataRow
        {
            private TYPE_ERREURDataTable tableTYPE_ERREUR;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TYPE_ERREURRow(global::System.Data.DataRowBuilder rb) : base(rb)
            {
                // Keeps the typed table so the properties reach the column objects directly. In
                // this code the constructor is called only from
                // TYPE_ERREURDataTable.NewRowFromBuilder, so the cast holds.
                this.tableTYPE_ERREUR = ((TYPE_ERREURDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NumControl
            {
                get
                {
                    // A freshly created row holds DBNull.Value in every column, and unboxing
                    // DBNull to int throws InvalidCastException, which the catch turns into
                    // StrongTypingException. Reading NumControl on a row from NewTYPE_ERREURRow
                    // before setting it therefore throws. To test first, call the base
                    // IsNull(NumControlColumn).
                    try
                    {
                        return ((int)(this[this.tableTYPE_ERREUR.NumControlColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'NumControl' dans la table 'TYPE_ERREUR' est DBNull.", e);
                    }
                }
                set { this[this.tableTYPE_ERREUR.NumControlColumn] = value; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LibType
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableTYPE_ERREUR.LibTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'LibType' dans la table 'TYPE_ERREUR' est DBNull.", e);
                    }
                }
                // LibType has no MaxLength set, so text of any length is stored as given.
                set { this[this.tableTYPE_ERREUR.LibTypeColumn] = value; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NbErreur
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableTYPE_ERREUR.NbErreurColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'NbErreur' dans la table 'TYPE_ERREUR' est DBNull.", e);
                    }
                }
                set { this[this.tableTYPE_ERREUR.NbErreurColumn] = value; }
            }
        }

        #endregion ligne TYPE_ERREUR

        #region ligne ERREUR

        /// <summary>
        /// Ligne fortement typée de la table ERREUR
        /// </summary>
        public partial class ERREURRow : global::System.Data.DataRow
        {
            private ERREURDataTable tableERREUR;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ERREURRow(global::System.Data.DataRowBuilder rb) : base(rb)
            {
                this.tableERREUR = ((ERREURDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NumSejour
            {
                get
                {
                    try
                    {
                        // Casting DBNull.Value to string also fails with InvalidCastException, so
                        // an unset NumSejour throws here rather than returning null or an empty
                        // string.
                        return ((string)(this[this.tableERREUR.NumSejourColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'NumSejour' dans la table 'ERREUR' est DBNull.", e);
                    }
                }
                set { this[this.tableERREUR.NumSejourColumn] = value; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NumSequentiel
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableERREUR.NumSequentielColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'NumSequentiel' dans la table 'ERREUR' est DBNull.", e);
                    }
                }
                set { this[this.tableERREUR.NumSequentielColumn] = value; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LibCodeRetour
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableERREUR.LibCodeRetourColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'LibCodeRetour' dans la table 'ERREUR' est DBNull.", e);
                    }
                }
                set { this[this.tableERREUR.LibCodeRetourColumn] = value; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NumControl
            {
                get
                {
                    try
                    {
                        // As with the other getters, a row added without a NumControl value throws
                        // StrongTypingException here, so anything reading the whole table needs
                        // every row to have this column set.
                        return ((int)(this[this.tableERREUR.NumControlColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'NumControl' dans la table 'ERREUR' est DBNull.", e);
                    }
                }
                set { this[this.tableERREUR.NumControlColumn] = value; }
            }
        }

        #endregion ligne ERREUR
    }
}
