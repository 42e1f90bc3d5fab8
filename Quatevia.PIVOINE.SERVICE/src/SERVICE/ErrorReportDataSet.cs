/*
 * Holds the CTLS anomaly report as two in-memory tables whose columns are all text: error types
 * with a label and a count, and single anomalies with stay, sequence, code, label and type number.
 * The set's constructor runs InitClass, which creates both typed tables. Each table's constructor
 * adds its own columns, and its NewRowFromBuilder override makes every new row a typed row.
 * Callers fill the report by asking a table for a new row, setting its properties, then passing it
 * to the matching Add method. No key or relation ties ERREUR.NumeroTypeErreur to TYPE_ERR.Numero,
 * so their agreement is not checked here.
 */
#pragma warning disable 1591

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// DataSet fortement typé du compte-rendu des contrôles CTLS (anomalies RPS) :
    /// table TYPE_ERR (un total par type d'erreur) et table ERREUR (une ligne par anomalie).
    /// Ecrit en XML par PsyAnonymiser.CTLSanomalies, affiché par frmReportView.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ErrorReportDataSet : global::System.Data.DataSet
    {
        #region champs

        /// <summary>
        /// Set in InitClass. The TYPE_ERR property hands out this same instance, which is also the
        /// first entry of Tables.
        /// </summary>
        private TYPE_ERRDataTable tableTYPE_ERR;

        /// <summary>
        /// Set in InitClass right after the TYPE_ERR table, so it is the second entry of Tables.
        /// The ERREUR property hands it out.
        /// </summary>
        private ERREURDataTable tableERREUR;

        #endregion champs

        #region constructeur

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ErrorReportDataSet()
        {
            // BeginInit and EndInit bracket InitClass so that both tables are added as one
            // initialisation step. Once the constructor returns, both table properties are
            // non-null.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        #endregion constructeur

        #region proprietes

        /// <summary>
        /// Types d'erreur (identification, variables, morbidité) et leur nombre d'anomalies
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TYPE_ERRDataTable TYPE_ERR
        {
            // Returns the stored reference rather than a copy, so rows added through it belong to
            // this set and are written with it.
            get { return this.tableTYPE_ERR; }
        }

        /// <summary>
        /// Anomalies relevées, une ligne par séjour / séquence et code d'erreur
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ERREURDataTable ERREUR
        {
            // Returns the anomaly table built in InitClass. Its own TableName is O_RENSA, which is
            // the name its rows carry in XML, not ERREUR.
            get { return this.tableERREUR; }
        }

        #endregion proprietes

        #region initialisation

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass()
        {
            // DataSetName is the root element name when the set is written to or read from XML, so
            // changing it alters the root of every report file written afterwards.
            this.DataSetName = "ErrorReportDataSet";
            // An empty prefix writes the elements without a namespace prefix.
            this.Prefix = "";
            // Constraint checking is on, but InitClass adds no primary key, unique constraint or
            // relation. With this schema, no row change is rejected for constraint reasons.
            this.EnforceConstraints = true;
            // TYPE_ERR is added before ERREUR, which fixes their order in Tables and in written
            // XML. Code that indexes Tables by position sees TYPE_ERR at 0 and ERREUR at 1.
            this.tableTYPE_ERR = new TYPE_ERRDataTable();
            base.Tables.Add(this.tableTYPE_ERR);
            this.tableERREUR = new ERREURDataTable();
            base.Tables.Add(this.tableERREUR);
        }

        #endregion initialisation

        #region table TYPE_ERR

        /// <summary>
        /// Table TYPE_ERR : Numero, Libelle, NbTotal
        /// </summary>
        public partial class TYPE_ERRDataTable : global::System.Data.DataTable
        {
            /// <summary>
            /// Column handles are created in InitClass. The row properties look values up through
            /// these handles, not by column name.
            /// </summary>
            private global::System.Data.DataColumn columnNumero;

            private global::System.Data.DataColumn columnLibelle;

            private global::System.Data.DataColumn columnNbTotal;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TYPE_ERRDataTable()
            {
                // The name is set before the columns are built. It is the element name given to
                // each row of this table in XML.
                this.TableName = "TYPE_ERR";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Returns the handle created in InitClass; TYPE_ERRRow.Numero reads and writes through
            /// it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NumeroColumn
            {
                get { return this.columnNumero; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LibelleColumn
            {
                get { return this.columnLibelle; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NbTotalColumn
            {
                get { return this.columnNbTotal; }
            }

            /// <summary>
            /// Casts the row at the given position. The cast holds because NewRowFromBuilder builds
            /// TYPE_ERRRow instances. An index outside 0 to Rows.Count - 1 throws from Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TYPE_ERRRow this[int index]
            {
                get { return ((TYPE_ERRRow)(this.Rows[index])); }
            }

            /// <summary>
            /// The row must come from NewTYPE_ERRRow on this table and must not be attached yet.
            /// Adding it a second time, or adding a row owned by another table, throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTYPE_ERRRow(TYPE_ERRRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Builds a detached row with this table's columns. Its values can be set before
            /// AddTYPE_ERRRow attaches it, and it is not counted in Rows until then.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TYPE_ERRRow NewTYPE_ERRRow()
            {
                return ((TYPE_ERRRow)(this.NewRow()));
            }

            /// <summary>
            /// Clone and Copy create the new table through this override, so a copy is again a
            /// TYPE_ERRDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance()
            {
                return new TYPE_ERRDataTable();
            }

            /// <summary>
            /// NewRow calls this, which is why the rows of this table are TYPE_ERRRow and why the
            /// casts in the indexer and in NewTYPE_ERRRow succeed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new TYPE_ERRRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row type to use for the row arrays it builds, such as the
            /// result of Select.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType()
            {
                return typeof(TYPE_ERRRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass()
            {
                // The three columns are strings mapped as child elements, so each value becomes
                // its own element inside a TYPE_ERR row element in XML.
                this.columnNumero = new global::System.Data.DataColumn("Numero", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumero);
                this.columnLibelle = new global::System.Data.DataColumn("Libelle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLibelle);
                // NbTotal is text, not a number. The caller must format the count, and sorting
                // this column orders values as text: for example, "10" comes before "9".
                this.columnNbTotal = new global::System.Data.DataColumn("NbTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNbTotal);
            }
        }

        #endregion table TYPE_ERR

        #region table ERREUR

        /// <summary>
        /// Table ERREUR : NumSejour, NumSequence, CodeErreur, Libelle, NumeroTypeErreur
        /// </summary>
        public partial class ERREURDataTable : global::System.Data.DataTable
        {
            /// <summary>
            /// Column handles for the anomaly table, created in InitClass and used by ERREURRow for
            /// every read and write.
            /// </summary>
            private global::System.Data.DataColumn columnNumSejour;

            private global::System.Data.DataColumn columnNumSequence;

            private global::System.Data.DataColumn columnCodeErreur;

            private global::System.Data.DataColumn columnLibelle;

            private global::System.Data.DataColumn columnNumeroTypeErreur;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ERREURDataTable()
            {
                // Named O_RENSA, so readers of the written XML must look for O_RENSA elements to
                // find the anomalies.
                this.TableName = "O_RENSA";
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
            public global::System.Data.DataColumn NumSequenceColumn
            {
                get { return this.columnNumSequence; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CodeErreurColumn
            {
                get { return this.columnCodeErreur; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LibelleColumn
            {
                get { return this.columnLibelle; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NumeroTypeErreurColumn
            {
                get { return this.columnNumeroTypeErreur; }
            }

            /// <summary>
            /// Same cast as the TYPE_ERR indexer; it holds because NewRowFromBuilder below returns
            /// ERREURRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ERREURRow this[int index]
            {
                get { return ((ERREURRow)(this.Rows[index])); }
            }

            /// <summary>
            /// Attaches a row made by NewERREURRow on this table. A row that is already attached,
            /// here or elsewhere, is refused with an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddERREURRow(ERREURRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The row stays detached, and absent from Rows, until AddERREURRow is called with it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ERREURRow NewERREURRow()
            {
                return ((ERREURRow)(this.NewRow()));
            }

            /// <summary>
            /// Used by Clone and Copy so that duplicates of this table keep the ERREURDataTable
            /// type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance()
            {
                return new ERREURDataTable();
            }

            /// <summary>
            /// Called by NewRow; this is what makes every row of this table an ERREURRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new ERREURRow(builder);
            }

            /// <summary>
            /// Row type used when DataTable builds arrays of its rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType()
            {
                return typeof(ERREURRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass()
            {
                // Five string columns mapped as elements. Stay and sequence numbers are kept as
                // text, so leading zeros supplied by the caller are preserved.
                this.columnNumSejour = new global::System.Data.DataColumn("NumSejour", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumSejour);
                this.columnNumSequence = new global::System.Data.DataColumn("NumSequence", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumSequence);
                this.columnCodeErreur = new global::System.Data.DataColumn("CodeErreur", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCodeErreur);
                this.columnLibelle = new global::System.Data.DataColumn("Libelle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLibelle);
                // NumeroTypeErreur is plain text with no declared link to TYPE_ERR.Numero. Keeping
                // the two in step is left to whoever fills both tables.
                this.columnNumeroTypeErreur = new global::System.Data.DataColumn("NumeroTypeErreur", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumeroTypeErreur);
            }
        }

        #endregion table ERREUR

        #region ligne TYPE_ERR

        /// <summary>
        /// Ligne fortement typée de la table TYPE_ERR
        /// </summary>
        public partial class TYPE_ERRRow : global::System.Data.DataRow
        {
            /// <summary>
            /// Typed reference to the owning table, cached at construction so the accessors reach
            /// the column handles without casting Table each time.
            /// </summary>
            private TYPE_ERRDataTable tableTYPE_ERR;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TYPE_ERRRow(global::System.Data.DataRowBuilder rb) : base(rb)
            {
                // The constructor is internal and is reached through NewRowFromBuilder, so Table
                // is already a TYPE_ERRDataTable and this cast holds.
                this.tableTYPE_ERR = ((TYPE_ERRDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Numero
            {
                get
                {
                    try
                    {
                        // A column that was never set holds DBNull, and casting DBNull to string
                        // throws InvalidCastException, which is rethrown below.
                        return ((string)(this[this.tableTYPE_ERR.NumeroColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        // The original cast exception is kept as the inner exception of the
                        // StrongTypingException.
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'Numero' dans la table 'TYPE_ERR' est DBNull.", e);
                    }
                }
                // Assigns through the column handle. The column sets no maximum length or format,
                // so the text is stored as given.
                set { this[this.tableTYPE_ERR.NumeroColumn] = value; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Libelle
            {
                get
                {
                    try
                    {
                        // Same rule as Numero: reading Libelle before it has been set throws
                        // StrongTypingException.
                        return ((string)(this[this.tableTYPE_ERR.LibelleColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'Libelle' dans la table 'TYPE_ERR' est DBNull.", e);
                    }
                }
                set { this[this.tableTYPE_ERR.LibelleColumn] = value; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NbTotal
            {
                get
                {
                    try
                    {
                        // Reading NbTotal before it is set throws in the same way, so every column
                        // that will be read must be set first.
                        return ((string)(this[this.tableTYPE_ERR.NbTotalColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'NbTotal' dans la table 'TYPE_ERR' est DBNull.", e);
                    }
                }
                // Expects the count already turned into text by the caller.
                set { this[this.tableTYPE_ERR.NbTotalColumn] = value; }
            }
        }

        #endregion ligne TYPE_ERR

        #region ligne ERREUR

        /// <summary>
        /// Ligne fortement typée de la table ERREUR
        /// </summary>
        public partial class ERREURRow : global::System.Data.DataRow
        {
            /// <summary>
            /// Owning table, cached once so that each property finds its column handle directly.
            /// </summary>
            private ERREURDataTable tableERREUR;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ERREURRow(global::System.Data.DataRowBuilder rb) : base(rb)
            {
                // Safe cast: the row is built only through ERREURDataTable.NewRowFromBuilder.
                this.tableERREUR = ((ERREURDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NumSejour
            {
                get
                {
                    try
                    {
                        // Unset values are DBNull. The cast to string then fails and is turned
                        // into a StrongTypingException.
                        return ((string)(this[this.tableERREUR.NumSejourColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'NumSejour' dans la table 'ERREUR' est DBNull.", e);
                    }
                }
                // Stores the stay number as given; nothing here checks its length or digits.
                set { this[this.tableERREUR.NumSejourColumn] = value; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NumSequence
            {
                get
                {
                    try
                    {
                        // Same DBNull behaviour as NumSejour; a sequence number must be set before
                        // it is read.
                        return ((string)(this[this.tableERREUR.NumSequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'NumSequence' dans la table 'ERREUR' est DBNull.", e);
                    }
                }
                set { this[this.tableERREUR.NumSequenceColumn] = value; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CodeErreur
            {
                get
                {
                    try
                    {
                        // Reading an error code that was never assigned throws rather than
                        // returning null.
                        return ((string)(this[this.tableERREUR.CodeErreurColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'CodeErreur' dans la table 'ERREUR' est DBNull.", e);
                    }
                }
                set { this[this.tableERREUR.CodeErreurColumn] = value; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Libelle
            {
                get
                {
                    try
                    {
                        // The label follows the same rule: read it only after it has been set.
                        return ((string)(this[this.tableERREUR.LibelleColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'Libelle' dans la table 'ERREUR' est DBNull.", e);
                    }
                }
                set { this[this.tableERREUR.LibelleColumn] = value; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NumeroTypeErreur
            {
                get
                {
                    try
                    {
                        // Throws StrongTypingException when the type number was never set on this
                        // anomaly.
                        return ((string)(this[this.tableERREUR.NumeroTypeErreurColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'NumeroTypeErreur' dans la table 'ERREUR' est DBNull.", e);
                    }
                }
                // No lookup in TYPE_ERR is made, so any text is accepted as the type number.
                set { this[this.tableERREUR.NumeroTypeErreurColumn] = value; }
            }
        }

        #endregion ligne ERREUR
    }
}
