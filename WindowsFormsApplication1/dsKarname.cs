using System;
using System.Data;
using System.Xml;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Collections;			
using System.ComponentModel.Design;
using System.CodeDom.Compiler;
using System.IO;

namespace WindowsFormsApplication1 {

using System;

	[Serializable()]
	[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
	[XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
	[DesignerCategoryAttribute("code")]
	[ToolboxItem(true)]
	[XmlRootAttribute("dsKarname")]
	[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
	public class dsKarname : DataSet {

		private Usp_ComparativeDataTable tableUsp_Comparative;

		private SchemaSerializationMode _schemaSerializationMode = SchemaSerializationMode.IncludeSchema;

		[DebuggerNonUserCode()]
		public dsKarname() {
			this.BeginInit();
			this.InitClass();
			CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
			base.Tables.CollectionChanged += schemaChangedHandler;
			base.Relations.CollectionChanged += schemaChangedHandler;
			this.EndInit();
		}

		[DebuggerNonUserCode()]
		protected dsKarname(SerializationInfo info, StreamingContext context) : 
				base(info, context, false) {
			if ((this.IsBinarySerialized(info, context) == true)) {
				this.InitVars(false);
				CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
				this.Tables.CollectionChanged += schemaChangedHandler1;
				this.Relations.CollectionChanged += schemaChangedHandler1;
				return;
			}
			string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
			if ((this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema)) {
				DataSet ds = new DataSet();
				ds.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
				if ((ds.Tables["Usp_Comparative"] != null)) {
					base.Tables.Add(new Usp_ComparativeDataTable(ds.Tables["Usp_Comparative"]));
				}
				this.DataSetName = ds.DataSetName;
				this.Prefix = ds.Prefix;
				this.Namespace = ds.Namespace;
				this.Locale = ds.Locale;
				this.CaseSensitive = ds.CaseSensitive;
				this.EnforceConstraints = ds.EnforceConstraints;
				this.Merge(ds, false, MissingSchemaAction.Add);
				this.InitVars();
			}
			else {
				this.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
			}
			this.GetSerializationData(info, context);
			CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
			base.Tables.CollectionChanged += schemaChangedHandler;
			this.Relations.CollectionChanged += schemaChangedHandler;
		}

		[DebuggerNonUserCode()]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		public Usp_ComparativeDataTable Usp_Comparative {
			get {
				return this.tableUsp_Comparative;
			}
		}

		[DebuggerNonUserCode()]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public override SchemaSerializationMode SchemaSerializationMode {
			get {
				return this._schemaSerializationMode;
			}
			set {
				this._schemaSerializationMode = value;
			}
		}

		[DebuggerNonUserCode()]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataTableCollection Tables {
			get {
				return base.Tables;
			}
		}

		[DebuggerNonUserCode()]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataRelationCollection Relations {
			get {
				return base.Relations;
			}
		}

		[DebuggerNonUserCode()]
		protected override void InitializeDerivedDataSet() {
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		[DebuggerNonUserCode()]
		public override DataSet Clone() {
			dsKarname cln = ((dsKarname)(base.Clone()));
			cln.InitVars();
			cln.SchemaSerializationMode = this.SchemaSerializationMode;
			return cln;
		}

		[DebuggerNonUserCode()]
		protected override bool ShouldSerializeTables() {
			return false;
		}

		[DebuggerNonUserCode()]
		protected override bool ShouldSerializeRelations() {
			return false;
		}

		[DebuggerNonUserCode()]
		protected override void ReadXmlSerializable(XmlReader reader) {
			if ((this.DetermineSchemaSerializationMode(reader) == SchemaSerializationMode.IncludeSchema)) {
				this.Reset();
				DataSet ds = new DataSet();
				ds.ReadXml(reader);
				if ((ds.Tables["Usp_Comparative"] != null)) {
					base.Tables.Add(new Usp_ComparativeDataTable(ds.Tables["Usp_Comparative"]));
				}
				this.DataSetName = ds.DataSetName;
				this.Prefix = ds.Prefix;
				this.Namespace = ds.Namespace;
				this.Locale = ds.Locale;
				this.CaseSensitive = ds.CaseSensitive;
				this.EnforceConstraints = ds.EnforceConstraints;
				this.Merge(ds, false, MissingSchemaAction.Add);
				this.InitVars();
			}
			else {
				this.ReadXml(reader);
				this.InitVars();
			}
		}

		[DebuggerNonUserCode()]
		protected override XmlSchema GetSchemaSerializable() {
			MemoryStream stream = new MemoryStream();
			this.WriteXmlSchema(new XmlTextWriter(stream, null));
			stream.Position = 0;
			return XmlSchema.Read(new XmlTextReader(stream), null);
		}

		[DebuggerNonUserCode()]
		internal void InitVars() {
			this.InitVars(true);
		}

		[DebuggerNonUserCode()]
		internal void InitVars(bool initTable) {
			this.tableUsp_Comparative = ((Usp_ComparativeDataTable)(base.Tables["Usp_Comparative"]));
			if ((initTable == true)) {
				if ((this.tableUsp_Comparative != null)) {
					this.tableUsp_Comparative.InitVars();
				}
			}
		}

		[DebuggerNonUserCode()]
		private void InitClass() {
			this.DataSetName = "dsKarname";
			this.Prefix = "";
			this.Namespace = "http://tempuri.org/dsKarname.xsd";
			this.EnforceConstraints = true;
			this.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			this.tableUsp_Comparative = new Usp_ComparativeDataTable();
			base.Tables.Add(this.tableUsp_Comparative);
		}

		[DebuggerNonUserCode()]
		private bool ShouldSerializeUsp_Comparative() {
			return false;
		}

		[DebuggerNonUserCode()]
		private void SchemaChanged(object sender, CollectionChangeEventArgs e) {
			if ((e.Action == CollectionChangeAction.Remove)) {
				this.InitVars();
			}
		}

		[DebuggerNonUserCode()]
		public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs) {
			dsKarname ds = new dsKarname();
			XmlSchemaComplexType type = new XmlSchemaComplexType();
			XmlSchemaSequence sequence = new XmlSchemaSequence();
			XmlSchemaAny any = new XmlSchemaAny();
			any.Namespace = ds.Namespace;
			sequence.Items.Add(any);
			type.Particle = sequence;
			XmlSchema dsSchema = ds.GetSchemaSerializable();
			if (xs.Contains(dsSchema.TargetNamespace)) {
				MemoryStream s1 = new MemoryStream();
				MemoryStream s2 = new MemoryStream();
				try {
					XmlSchema schema = null;
					dsSchema.Write(s1);
					for (IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
						schema = ((XmlSchema)(schemas.Current));
						s2.SetLength(0);
						schema.Write(s2);
						if ((s1.Length == s2.Length)) {
							s1.Position = 0;
							s2.Position = 0;
							for (; ((s1.Position != s1.Length) 
										&& (s1.ReadByte() == s2.ReadByte())); ) {
								;
							}
							if ((s1.Position == s1.Length)) {
								return type;
							}
						}
					}
				}
				finally {
					if ((s1 != null)) {
						s1.Close();
					}
					if ((s2 != null)) {
						s2.Close();
					}
				}
			}
			xs.Add(dsSchema);
			return type;
		}

		[Serializable()]
		[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		[XmlSchemaProviderAttribute("GetTypedTableSchema")]
		public class Usp_ComparativeDataTable : DataTable, System.Collections.IEnumerable {

			private DataColumn columnClass;

			private DataColumn columnBase;

			private DataColumn columnsfn;

			private DataColumn columndarsname;

			private DataColumn columnFatherName;

			private DataColumn columnMelliCode;

			private DataColumn columnStudentID;

			private DataColumn columnTfn;

			private DataColumn columnCountClass;

			private DataColumn columnCountBase;

			private DataColumn columnCountNomrehDars;

			private DataColumn columnCountNomrehsfn;

			private DataColumn columnCountNomrehsfn1;

			private DataColumn columnStClass;

			private DataColumn columnavg1;

			private DataColumn columnavg2;

			private DataColumn columnavgClass;

			private DataColumn columnRanBase;

			private DataColumn columnRanClass;

			private DataColumn columnOft;

			private DataColumn columnRoshd;
	
			[DebuggerNonUserCode()]
			public Usp_ComparativeDataTable() {
				this.TableName = "Usp_Comparative";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}
	
			[DebuggerNonUserCode()]
			internal Usp_ComparativeDataTable(DataTable table) {
				this.TableName = table.TableName;
				if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
					this.CaseSensitive = table.CaseSensitive;
				}
				if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
					this.Locale = table.Locale;
				}
				if ((table.Namespace != table.DataSet.Namespace)) {
					this.Namespace = table.Namespace;
				}
				this.Prefix = table.Prefix;
				this.MinimumCapacity = table.MinimumCapacity;
			}

			[DebuggerNonUserCode()]
			protected Usp_ComparativeDataTable(SerializationInfo info, StreamingContext context) : 
					base(info, context) {
				this.InitVars();
			}
	
			[DebuggerNonUserCode()]
			public DataColumn ClassColumn {
				get {
					return this.columnClass;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn BaseColumn {
				get {
					return this.columnBase;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn sfnColumn {
				get {
					return this.columnsfn;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn darsnameColumn {
				get {
					return this.columndarsname;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn FatherNameColumn {
				get {
					return this.columnFatherName;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn MelliCodeColumn {
				get {
					return this.columnMelliCode;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn StudentIDColumn {
				get {
					return this.columnStudentID;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn TfnColumn {
				get {
					return this.columnTfn;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn CountClassColumn {
				get {
					return this.columnCountClass;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn CountBaseColumn {
				get {
					return this.columnCountBase;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn CountNomrehDarsColumn {
				get {
					return this.columnCountNomrehDars;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn CountNomrehsfnColumn {
				get {
					return this.columnCountNomrehsfn;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn CountNomrehsfn1Column {
				get {
					return this.columnCountNomrehsfn1;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn StClassColumn {
				get {
					return this.columnStClass;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn avg1Column {
				get {
					return this.columnavg1;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn avg2Column {
				get {
					return this.columnavg2;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn avgClassColumn {
				get {
					return this.columnavgClass;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn RanBaseColumn {
				get {
					return this.columnRanBase;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn RanClassColumn {
				get {
					return this.columnRanClass;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn OftColumn {
				get {
					return this.columnOft;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataColumn RoshdColumn {
				get {
					return this.columnRoshd;
				}
			}
	
			[Browsable(false)]
			[DebuggerNonUserCode()]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
	
			[DebuggerNonUserCode()]
			public Usp_ComparativeRow this[int index] {
				get {
					return ((Usp_ComparativeRow)(this.Rows[index]));
				}
			}
	
			public event Usp_ComparativeRowChangeEventHandler Usp_ComparativeRowChanging;
	
			public event Usp_ComparativeRowChangeEventHandler Usp_ComparativeRowChanged;
	
			public event Usp_ComparativeRowChangeEventHandler Usp_ComparativeRowDeleting;
	
			public event Usp_ComparativeRowChangeEventHandler Usp_ComparativeRowDeleted;
	
			[DebuggerNonUserCode()]
			public void AddUsp_ComparativeRow(Usp_ComparativeRow row) {
				this.Rows.Add(row);
			}
	
			[DebuggerNonUserCode()]
			public Usp_ComparativeRow AddUsp_ComparativeRow(string Class, string Base, string sfn, string darsname, string FatherName, string MelliCode, string StudentID, string Tfn, int CountClass, int CountBase, int CountNomrehDars, int CountNomrehsfn, int CountNomrehsfn1, int StClass, decimal avg1, decimal avg2, decimal avgClass, string RanBase, string RanClass, string Oft, string Roshd) {
				Usp_ComparativeRow rowUsp_ComparativeRow = ((Usp_ComparativeRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						Class,
						Base,
						sfn,
						darsname,
						FatherName,
						MelliCode,
						StudentID,
						Tfn,
						CountClass,
						CountBase,
						CountNomrehDars,
						CountNomrehsfn,
						CountNomrehsfn1,
						StClass,
						avg1,
						avg2,
						avgClass,
						RanBase,
						RanClass,
						Oft,
						Roshd};
				rowUsp_ComparativeRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowUsp_ComparativeRow);
				return rowUsp_ComparativeRow;
			}
	
			[DebuggerNonUserCode()]
			public virtual IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}
	
			[DebuggerNonUserCode()]
			public override DataTable Clone() {
				Usp_ComparativeDataTable cln = ((Usp_ComparativeDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}
	
			[DebuggerNonUserCode()]
			protected override DataTable CreateInstance() {
				return new Usp_ComparativeDataTable();
			}
	
			[DebuggerNonUserCode()]
			internal void InitVars() {
				this.columnClass = base.Columns["Class"];
				this.columnBase = base.Columns["Base"];
				this.columnsfn = base.Columns["sfn"];
				this.columndarsname = base.Columns["darsname"];
				this.columnFatherName = base.Columns["FatherName"];
				this.columnMelliCode = base.Columns["MelliCode"];
				this.columnStudentID = base.Columns["StudentID"];
				this.columnTfn = base.Columns["Tfn"];
				this.columnCountClass = base.Columns["CountClass"];
				this.columnCountBase = base.Columns["CountBase"];
				this.columnCountNomrehDars = base.Columns["CountNomrehDars"];
				this.columnCountNomrehsfn = base.Columns["CountNomrehsfn"];
				this.columnCountNomrehsfn1 = base.Columns["CountNomrehsfn1"];
				this.columnStClass = base.Columns["StClass"];
				this.columnavg1 = base.Columns["avg1"];
				this.columnavg2 = base.Columns["avg2"];
				this.columnavgClass = base.Columns["avgClass"];
				this.columnRanBase = base.Columns["RanBase"];
				this.columnRanClass = base.Columns["RanClass"];
				this.columnOft = base.Columns["Oft"];
				this.columnRoshd = base.Columns["Roshd"];
			}
	
			[DebuggerNonUserCode()]
			private void InitClass() {
				this.columnClass = new DataColumn("Class", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnClass);
				this.columnBase = new DataColumn("Base", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnBase);
				this.columnsfn = new DataColumn("sfn", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnsfn);
				this.columndarsname = new DataColumn("darsname", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columndarsname);
				this.columnFatherName = new DataColumn("FatherName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnFatherName);
				this.columnMelliCode = new DataColumn("MelliCode", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnMelliCode);
				this.columnStudentID = new DataColumn("StudentID", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnStudentID);
				this.columnTfn = new DataColumn("Tfn", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnTfn);
				this.columnCountClass = new DataColumn("CountClass", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnCountClass);
				this.columnCountBase = new DataColumn("CountBase", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnCountBase);
				this.columnCountNomrehDars = new DataColumn("CountNomrehDars", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnCountNomrehDars);
				this.columnCountNomrehsfn = new DataColumn("CountNomrehsfn", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnCountNomrehsfn);
				this.columnCountNomrehsfn1 = new DataColumn("CountNomrehsfn1", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnCountNomrehsfn1);
				this.columnStClass = new DataColumn("StClass", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnStClass);
				this.columnavg1 = new DataColumn("avg1", typeof(decimal), null, MappingType.Element);
				base.Columns.Add(this.columnavg1);
				this.columnavg2 = new DataColumn("avg2", typeof(decimal), null, MappingType.Element);
				base.Columns.Add(this.columnavg2);
				this.columnavgClass = new DataColumn("avgClass", typeof(decimal), null, MappingType.Element);
				base.Columns.Add(this.columnavgClass);
				this.columnRanBase = new DataColumn("RanBase", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnRanBase);
				this.columnRanClass = new DataColumn("RanClass", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnRanClass);
				this.columnOft = new DataColumn("Oft", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnOft);
				this.columnRoshd = new DataColumn("Roshd", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnRoshd);
				this.columnClass.MaxLength = 2147483647;
				this.columnBase.MaxLength = 2147483647;
				this.columnsfn.MaxLength = 2147483647;
				this.columndarsname.MaxLength = 2147483647;
				this.columnFatherName.MaxLength = 2147483647;
				this.columnMelliCode.MaxLength = 2147483647;
				this.columnStudentID.MaxLength = 2147483647;
				this.columnTfn.MaxLength = 101;
				this.columnCountClass.ReadOnly = true;
				this.columnCountBase.ReadOnly = true;
				this.columnCountNomrehDars.ReadOnly = true;
				this.columnCountNomrehsfn.ReadOnly = true;
				this.columnCountNomrehsfn1.ReadOnly = true;
				this.columnStClass.ReadOnly = true;
				this.columnavg1.ReadOnly = true;
				this.columnavg2.ReadOnly = true;
				this.columnavgClass.ReadOnly = true;
				this.columnRanBase.ReadOnly = true;
				this.columnRanBase.MaxLength = 100;
				this.columnRanClass.ReadOnly = true;
				this.columnRanClass.MaxLength = 100;
				this.columnOft.ReadOnly = true;
				this.columnOft.MaxLength = 100;
				this.columnRoshd.ReadOnly = true;
				this.columnRoshd.MaxLength = 100;
			}
	
			[DebuggerNonUserCode()]
			public Usp_ComparativeRow NewUsp_ComparativeRow() {
				return ((Usp_ComparativeRow)(this.NewRow()));
			}
	
			[DebuggerNonUserCode()]
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new Usp_ComparativeRow(builder);
			}
	
			[DebuggerNonUserCode()]
			protected override System.Type GetRowType() {
				return typeof(Usp_ComparativeRow);
			}
	
			[DebuggerNonUserCode()]
			protected override void OnRowChanged(DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.Usp_ComparativeRowChanged != null)) {
					this.Usp_ComparativeRowChanged(this, new Usp_ComparativeRowChangeEvent(((Usp_ComparativeRow)(e.Row)), e.Action));
				}
			}
	
			[DebuggerNonUserCode()]
			protected override void OnRowChanging(DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.Usp_ComparativeRowChanging != null)) {
					this.Usp_ComparativeRowChanging(this, new Usp_ComparativeRowChangeEvent(((Usp_ComparativeRow)(e.Row)), e.Action));
				}
			}
	
			[DebuggerNonUserCode()]
			protected override void OnRowDeleted(DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.Usp_ComparativeRowDeleted != null)) {
					this.Usp_ComparativeRowDeleted(this, new Usp_ComparativeRowChangeEvent(((Usp_ComparativeRow)(e.Row)), e.Action));
				}
			}
	
			[DebuggerNonUserCode()]
			protected override void OnRowDeleting(DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.Usp_ComparativeRowDeleting != null)) {
					this.Usp_ComparativeRowDeleting(this, new Usp_ComparativeRowChangeEvent(((Usp_ComparativeRow)(e.Row)), e.Action));
				}
			}
	
			[DebuggerNonUserCode()]
			public void RemoveUsp_ComparativeRow(Usp_ComparativeRow row) {
				this.Rows.Remove(row);
			}
	
			[DebuggerNonUserCode()]
			public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
				XmlSchemaComplexType type = new XmlSchemaComplexType();
				XmlSchemaSequence sequence = new XmlSchemaSequence();
				dsKarname ds = new dsKarname();
				XmlSchemaAny any1 = new XmlSchemaAny();
				any1.Namespace = "http://www.w3.org/2001/XMLSchema";
				any1.MinOccurs = new decimal(0);
				any1.MaxOccurs = decimal.MaxValue;
				any1.ProcessContents = XmlSchemaContentProcessing.Lax;
				sequence.Items.Add(any1);
				XmlSchemaAny any2 = new XmlSchemaAny();
				any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
				any2.MinOccurs = new decimal(1);
				any2.ProcessContents = XmlSchemaContentProcessing.Lax;
				sequence.Items.Add(any2);
				XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
				attribute1.Name = "namespace";
				attribute1.FixedValue = ds.Namespace;
				type.Attributes.Add(attribute1);
				XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
				attribute2.Name = "tableTypeName";
				attribute2.FixedValue = "Usp_ComparativeDataTable";
				type.Attributes.Add(attribute2);
				type.Particle = sequence;
				XmlSchema dsSchema = ds.GetSchemaSerializable();
				if (xs.Contains(dsSchema.TargetNamespace)) {
					MemoryStream s1 = new MemoryStream();
					MemoryStream s2 = new MemoryStream();
					try {
						XmlSchema schema = null;
						dsSchema.Write(s1);
						for (IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
							schema = ((XmlSchema)(schemas.Current));
							s2.SetLength(0);
							schema.Write(s2);
							if ((s1.Length == s2.Length)) {
								s1.Position = 0;
								s2.Position = 0;
								for (; ((s1.Position != s1.Length) 
											&& (s1.ReadByte() == s2.ReadByte())); ) {
									;
								}
								if ((s1.Position == s1.Length)) {
									return type;
								}
							}
						}
					}
					finally {
						if ((s1 != null)) {
							s1.Close();
						}
						if ((s2 != null)) {
							s2.Close();
						}
					}
				}
				xs.Add(dsSchema);
				return type;
			}
		}
	
		[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class Usp_ComparativeRow : DataRow {

			private Usp_ComparativeDataTable tableUsp_Comparative;
	
			[DebuggerNonUserCode()]
			internal Usp_ComparativeRow(DataRowBuilder rb) : 
					base(rb) {
				this.tableUsp_Comparative = ((Usp_ComparativeDataTable)(this.Table));
			}
	
			[DebuggerNonUserCode()]
			public string Class {
				get {
					try {
						return ((string)(this[this.tableUsp_Comparative.ClassColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'Class\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.ClassColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public string Base {
				get {
					try {
						return ((string)(this[this.tableUsp_Comparative.BaseColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'Base\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.BaseColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public string sfn {
				get {
					try {
						return ((string)(this[this.tableUsp_Comparative.sfnColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'sfn\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.sfnColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public string darsname {
				get {
					try {
						return ((string)(this[this.tableUsp_Comparative.darsnameColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'darsname\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.darsnameColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public string FatherName {
				get {
					try {
						return ((string)(this[this.tableUsp_Comparative.FatherNameColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'FatherName\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.FatherNameColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public string MelliCode {
				get {
					try {
						return ((string)(this[this.tableUsp_Comparative.MelliCodeColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'MelliCode\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.MelliCodeColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public string StudentID {
				get {
					try {
						return ((string)(this[this.tableUsp_Comparative.StudentIDColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'StudentID\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.StudentIDColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public string Tfn {
				get {
					try {
						return ((string)(this[this.tableUsp_Comparative.TfnColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'Tfn\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.TfnColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public int CountClass {
				get {
					try {
						return ((int)(this[this.tableUsp_Comparative.CountClassColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'CountClass\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.CountClassColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public int CountBase {
				get {
					try {
						return ((int)(this[this.tableUsp_Comparative.CountBaseColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'CountBase\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.CountBaseColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public int CountNomrehDars {
				get {
					try {
						return ((int)(this[this.tableUsp_Comparative.CountNomrehDarsColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'CountNomrehDars\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.CountNomrehDarsColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public int CountNomrehsfn {
				get {
					try {
						return ((int)(this[this.tableUsp_Comparative.CountNomrehsfnColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'CountNomrehsfn\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.CountNomrehsfnColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public int CountNomrehsfn1 {
				get {
					try {
						return ((int)(this[this.tableUsp_Comparative.CountNomrehsfn1Column]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'CountNomrehsfn1\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.CountNomrehsfn1Column] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public int StClass {
				get {
					try {
						return ((int)(this[this.tableUsp_Comparative.StClassColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'StClass\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.StClassColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public decimal avg1 {
				get {
					try {
						return ((decimal)(this[this.tableUsp_Comparative.avg1Column]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'avg1\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.avg1Column] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public decimal avg2 {
				get {
					try {
						return ((decimal)(this[this.tableUsp_Comparative.avg2Column]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'avg2\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.avg2Column] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public decimal avgClass {
				get {
					try {
						return ((decimal)(this[this.tableUsp_Comparative.avgClassColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'avgClass\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.avgClassColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public string RanBase {
				get {
					try {
						return ((string)(this[this.tableUsp_Comparative.RanBaseColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'RanBase\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.RanBaseColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public string RanClass {
				get {
					try {
						return ((string)(this[this.tableUsp_Comparative.RanClassColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'RanClass\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.RanClassColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public string Oft {
				get {
					try {
						return ((string)(this[this.tableUsp_Comparative.OftColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'Oft\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.OftColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public string Roshd {
				get {
					try {
						return ((string)(this[this.tableUsp_Comparative.RoshdColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("The value for column \'Roshd\' in table \'Usp_Comparative\' is DBNull.", e);
					}
				}
				set {
					this[this.tableUsp_Comparative.RoshdColumn] = value;
				}
			}
	
			[DebuggerNonUserCode()]
			public bool IsClassNull() {
				return this.IsNull(this.tableUsp_Comparative.ClassColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetClassNull() {
				this[this.tableUsp_Comparative.ClassColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsBaseNull() {
				return this.IsNull(this.tableUsp_Comparative.BaseColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetBaseNull() {
				this[this.tableUsp_Comparative.BaseColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IssfnNull() {
				return this.IsNull(this.tableUsp_Comparative.sfnColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetsfnNull() {
				this[this.tableUsp_Comparative.sfnColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsdarsnameNull() {
				return this.IsNull(this.tableUsp_Comparative.darsnameColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetdarsnameNull() {
				this[this.tableUsp_Comparative.darsnameColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsFatherNameNull() {
				return this.IsNull(this.tableUsp_Comparative.FatherNameColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetFatherNameNull() {
				this[this.tableUsp_Comparative.FatherNameColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsMelliCodeNull() {
				return this.IsNull(this.tableUsp_Comparative.MelliCodeColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetMelliCodeNull() {
				this[this.tableUsp_Comparative.MelliCodeColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsStudentIDNull() {
				return this.IsNull(this.tableUsp_Comparative.StudentIDColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetStudentIDNull() {
				this[this.tableUsp_Comparative.StudentIDColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsTfnNull() {
				return this.IsNull(this.tableUsp_Comparative.TfnColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetTfnNull() {
				this[this.tableUsp_Comparative.TfnColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsCountClassNull() {
				return this.IsNull(this.tableUsp_Comparative.CountClassColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetCountClassNull() {
				this[this.tableUsp_Comparative.CountClassColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsCountBaseNull() {
				return this.IsNull(this.tableUsp_Comparative.CountBaseColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetCountBaseNull() {
				this[this.tableUsp_Comparative.CountBaseColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsCountNomrehDarsNull() {
				return this.IsNull(this.tableUsp_Comparative.CountNomrehDarsColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetCountNomrehDarsNull() {
				this[this.tableUsp_Comparative.CountNomrehDarsColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsCountNomrehsfnNull() {
				return this.IsNull(this.tableUsp_Comparative.CountNomrehsfnColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetCountNomrehsfnNull() {
				this[this.tableUsp_Comparative.CountNomrehsfnColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsCountNomrehsfn1Null() {
				return this.IsNull(this.tableUsp_Comparative.CountNomrehsfn1Column);
			}
	
			[DebuggerNonUserCode()]
			public void SetCountNomrehsfn1Null() {
				this[this.tableUsp_Comparative.CountNomrehsfn1Column] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsStClassNull() {
				return this.IsNull(this.tableUsp_Comparative.StClassColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetStClassNull() {
				this[this.tableUsp_Comparative.StClassColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool Isavg1Null() {
				return this.IsNull(this.tableUsp_Comparative.avg1Column);
			}
	
			[DebuggerNonUserCode()]
			public void Setavg1Null() {
				this[this.tableUsp_Comparative.avg1Column] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool Isavg2Null() {
				return this.IsNull(this.tableUsp_Comparative.avg2Column);
			}
	
			[DebuggerNonUserCode()]
			public void Setavg2Null() {
				this[this.tableUsp_Comparative.avg2Column] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsavgClassNull() {
				return this.IsNull(this.tableUsp_Comparative.avgClassColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetavgClassNull() {
				this[this.tableUsp_Comparative.avgClassColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsRanBaseNull() {
				return this.IsNull(this.tableUsp_Comparative.RanBaseColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetRanBaseNull() {
				this[this.tableUsp_Comparative.RanBaseColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsRanClassNull() {
				return this.IsNull(this.tableUsp_Comparative.RanClassColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetRanClassNull() {
				this[this.tableUsp_Comparative.RanClassColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsOftNull() {
				return this.IsNull(this.tableUsp_Comparative.OftColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetOftNull() {
				this[this.tableUsp_Comparative.OftColumn] = System.Convert.DBNull;
			}
	
			[DebuggerNonUserCode()]
			public bool IsRoshdNull() {
				return this.IsNull(this.tableUsp_Comparative.RoshdColumn);
			}
	
			[DebuggerNonUserCode()]
			public void SetRoshdNull() {
				this[this.tableUsp_Comparative.RoshdColumn] = System.Convert.DBNull;
			}
		}
 
		[GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class Usp_ComparativeRowChangeEvent : EventArgs {
	
			private Usp_ComparativeRow eventRow;
	
			private DataRowAction eventAction;
	
			[DebuggerNonUserCode()]
			public Usp_ComparativeRowChangeEvent(Usp_ComparativeRow row, DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}
	
			[DebuggerNonUserCode()]
			public Usp_ComparativeRow Row {
				get {
					return this.eventRow;
				}
			}
	
			[DebuggerNonUserCode()]
			public DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}

		public delegate void Usp_ComparativeRowChangeEventHandler(object sender, Usp_ComparativeRowChangeEvent e);
	}
}
