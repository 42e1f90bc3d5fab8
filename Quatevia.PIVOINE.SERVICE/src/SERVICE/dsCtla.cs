/*
 * Holds the CTLA anomaly report as two in-memory tables of text columns: error types with a label
 * and a count, and single anomalies identified by patient number, act date and error code. The
 * set's constructor runs InitClass, which creates both typed tables. Each table's constructor adds
 * its own columns, and its NewRowFromBuilder override makes every new row a typed row. A report is
 * filled by asking a table for a new row, setting its properties and passing it to the matching
 * Add method. The anomaly table is named RPA, and no key or relation links its type number to the
 * type table.
 */
#pragma warning disable 1591

namespace Quatevia.PIVOINE.SERVICE
{
    /// <summary>
    /// DataSet fortement typé du compte-rendu des contrôles CTLA (anomalies RPA) :
    /// table TYPE_ERR (un total par type d'erreur) et table ERREUR (une ligne par anomalie).
    /// Ecrit en XML par PsyAnonymiser.CTLAanomalies, affiché par frmReportView.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class dsCtla : global::System.Data.DataSet
    {
        #region champs

        /// <summary>
        /// Set in InitClass. The TYPE_ERR property hands out this same instance, which is the first
        /// entry of Tables.
        /// </summary>
        private TYPE_ERRDataTable tableTYPE_ERR;

        /// <summary>
        /// Set in InitClass after the type table, so it is the second entry of Tables. The ERREUR
        /// property hands it out.
        /// </summary>
        private ERREURDataTable tableERREUR;

        #endregion champs

        #region constructeur

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsCtla()
        {
            // BeginInit and EndInit wrap InitClass so that both tables are added as one
            // initialisation step. Once the constructor returns, both properties are non-null.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        #endregion constructeur

        #region proprietes

        /// <summary>
        /// Types d'erreur (identification, caractéristiques de l'acte, morbidité) et leur nombre d'anomalies
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TYPE_ERRDataTable TYPE_ERR
        {
            // Returns the stored table itself, so rows added through it are written out with the
            // set.
            get { return this.tableTYPE_ERR; }
        }

        /// <summary>
        /// Anomalies relevées, une ligne par patient / date d'acte et code d'erreur
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ERREURDataTable ERREUR
        {
            // Returns the anomaly table. Its TableName is RPA, so in XML its rows carry the name
            // RPA rather than ERREUR.
            get { return this.tableERREUR; }
        }

        #endregion proprietes

        #region initialisation

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass()
        {
            // Root element name used when the set is written to or read from XML. Changing it
            // changes the root of every file written afterwards.
            this.DataSetName = "dsCtla";
            // No namespace prefix is put on the written elements.
            this.Prefix = "";
            // Checking is on, but no key, unique constraint or relation is declared in InitClass,
            // so no row change is refused for constraint reasons.
            this.EnforceConstraints = true;
            // Adding TYPE_ERR before ERREUR fixes the table order in Tables (0 then 1) and in
            // written XML.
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
            /// Column handles built in InitClass; the typed row properties use them for every
            /// access.
            /// </summary>
            private global::System.Data.DataColumn columnNumero;

            private global::System.Data.DataColumn columnLibelle;

            private global::System.Data.DataColumn columnNbTotal;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TYPE_ERRDataTable()
            {
                // Name set before the columns are built. It is the element name given to each type
                // row in XML.
                this.TableName = "TYPE_ERR";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Handle used by TYPE_ERRRow.Numero to read and write the type number.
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
            /// Casts the row at the given position. The cast holds because rows are built by
            /// NewRowFromBuilder as TYPE_ERRRow, and a position outside the row count throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TYPE_ERRRow this[int index]
            {
                get { return ((TYPE_ERRRow)(this.Rows[index])); }
            }

            /// <summary>
            /// The row must have been made by NewTYPE_ERRRow on this table. Adding a row that is
            /// already attached throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTYPE_ERRRow(TYPE_ERRRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Creates a detached row. Its values can be filled in before AddTYPE_ERRRow puts it
            /// into Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TYPE_ERRRow NewTYPE_ERRRow()
            {
                return ((TYPE_ERRRow)(this.NewRow()));
            }

            /// <summary>
            /// Clone and Copy build their result through this override, so the duplicate keeps this
            /// typed class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance()
            {
                return new TYPE_ERRDataTable();
            }

            /// <summary>
            /// Invoked by NewRow; this is what makes the casts in the indexer and in NewTYPE_ERRRow
            /// valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new TYPE_ERRRow(builder);
            }

            /// <summary>
            /// Row type DataTable uses when it builds arrays of rows, for instance for Select.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType()
            {
                return typeof(TYPE_ERRRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass()
            {
                // The three string columns are mapped as elements, so each value is written as a
                // child element of its row.
                this.columnNumero = new global::System.Data.DataColumn("Numero", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumero);
                this.columnLibelle = new global::System.Data.DataColumn("Libelle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLibelle);
                // The count is stored as text. Sorting on it is textual, so "12" sorts before "3".
                this.columnNbTotal = new global::System.Data.DataColumn("NbTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNbTotal);
            }
        }

        #endregion table TYPE_ERR

        #region table ERREUR

        /// <summary>
        /// Table ERREUR : Ipp, DateActe, CodeErreur, Libelle, NumeroTypeErreur
        /// </summary>
        public partial class ERREURDataTable : global::System.Data.DataTable
        {
            /// <summary>
            /// Column handles for the RPA anomaly table, created in InitClass and read by every
            /// ERREURRow property.
            /// </summary>
            private global::System.Data.DataColumn columnIpp;

            private global::System.Data.DataColumn columnDateActe;

            private global::System.Data.DataColumn columnCodeErreur;

            private global::System.Data.DataColumn columnLibelle;

            private global::System.Data.DataColumn columnNumeroTypeErreur;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ERREURDataTable()
            {
                // The table is named RPA, not ERREUR, so code reading the written XML must look
                // for RPA elements.
                this.TableName = "RPA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IppColumn
            {
                get { return this.columnIpp; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateActeColumn
            {
                get { return this.columnDateActe; }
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
            /// The cast is valid because NewRowFromBuilder below builds ERREURRow. An out-of-range
            /// position throws from Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ERREURRow this[int index]
            {
                get { return ((ERREURRow)(this.Rows[index])); }
            }

            /// <summary>
            /// Takes a row made by NewERREURRow on this table. A row already attached to this or
            /// another table is refused with an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddERREURRow(ERREURRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The new row is detached and absent from Rows until AddERREURRow is called.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ERREURRow NewERREURRow()
            {
                return ((ERREURRow)(this.NewRow()));
            }

            /// <summary>
            /// Used by Clone and Copy so that a duplicate of this table is again an
            /// ERREURDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance()
            {
                return new ERREURDataTable();
            }

            /// <summary>
            /// NewRow goes through here, so every anomaly row is an ERREURRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new ERREURRow(builder);
            }

            /// <summary>
            /// Row type for the arrays of rows that DataTable builds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType()
            {
                return typeof(ERREURRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass()
            {
                // Five string columns written as elements. The patient number is text, so leading
                // zeros given by the caller are kept.
                this.columnIpp = new global::System.Data.DataColumn("Ipp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIpp);
                // DateActe is text, so its format comes from the caller and comparisons are
                // textual. For example, 20170315 sorts before 20171201 only because both are
                // fixed-width year-month-day.
                this.columnDateActe = new global::System.Data.DataColumn("DateActe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateActe);
                this.columnCodeErreur = new global::System.Data.DataColumn("CodeErreur", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCodeErreur);
                this.columnLibelle = new global::System.Data.DataColumn("Libelle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLibelle);
                // Plain text with no declared link to TYPE_ERR.Numero; whoever fills both tables
                // must keep the values matching.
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
            /// Owning table, cached when the row is built so each accessor reaches its column
            /// handle without casting Table again.
            /// </summary>
            private TYPE_ERRDataTable tableTYPE_ERR;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TYPE_ERRRow(global::System.Data.DataRowBuilder rb) : base(rb)
            {
                // Holds because this internal constructor is reached only through
                // TYPE_ERRDataTable.NewRowFromBuilder.
                this.tableTYPE_ERR = ((TYPE_ERRDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Numero
            {
                get
                {
                    try
                    {
                        // A never-set column holds DBNull. Casting it to string throws
                        // InvalidCastException, which is caught below.
                        return ((string)(this[this.tableTYPE_ERR.NumeroColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        // Rethrown as StrongTypingException, with the cast failure kept as its
                        // inner exception.
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'Numero' dans la table 'TYPE_ERR' est DBNull.", e);
                    }
                }
                // Stored through the column handle with no length or format check.
                set { this[this.tableTYPE_ERR.NumeroColumn] = value; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Libelle
            {
                get
                {
                    try
                    {
                        // Same rule as Numero: reading an unset label throws.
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
                        // Reading NbTotal before a value is set throws StrongTypingException.
                        return ((string)(this[this.tableTYPE_ERR.NbTotalColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'NbTotal' dans la table 'TYPE_ERR' est DBNull.", e);
                    }
                }
                // The caller supplies the count already formatted as text.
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
            /// Cached owning table, used by each property to find its column.
            /// </summary>
            private ERREURDataTable tableERREUR;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ERREURRow(global::System.Data.DataRowBuilder rb) : base(rb)
            {
                // Safe cast, since rows of this class come from ERREURDataTable.NewRowFromBuilder.
                this.tableERREUR = ((ERREURDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Ipp
            {
                get
                {
                    try
                    {
                        // An unset patient number is DBNull, and the failed cast becomes a
                        // StrongTypingException.
                        return ((string)(this[this.tableERREUR.IppColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'Ipp' dans la table 'ERREUR' est DBNull.", e);
                    }
                }
                // Stores the patient number as given; nothing here checks its length or
                // characters.
                set { this[this.tableERREUR.IppColumn] = value; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DateActe
            {
                get
                {
                    try
                    {
                        // Reading a date that was never set throws rather than returning null or
                        // an empty string.
                        return ((string)(this[this.tableERREUR.DateActeColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'DateActe' dans la table 'ERREUR' est DBNull.", e);
                    }
                }
                // Any text is accepted; no date parsing happens here.
                set { this[this.tableERREUR.DateActeColumn] = value; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CodeErreur
            {
                get
                {
                    try
                    {
                        // The error code follows the same DBNull rule: set it before reading it.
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
                        // Throws StrongTypingException when the label was never assigned.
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
                        // Reading an unset type number throws in the same way as the other
                        // columns.
                        return ((string)(this[this.tableERREUR.NumeroTypeErreurColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("La valeur pour la colonne 'NumeroTypeErreur' dans la table 'ERREUR' est DBNull.", e);
                    }
                }
                // No lookup in the TYPE_ERR table is made, so any text is accepted as the type
                // number.
                set { this[this.tableERREUR.NumeroTypeErreurColumn] = value; }
            }
        }

        #endregion ligne ERREUR
    }
}
