namespace CL_Adapter
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="DatabaseEsempio")]
	public partial class DcLinqDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    #endregion
		
		public DcLinqDataContext() : 
				base(global::CL_Adapter.Properties.Settings.Default.DatabaseEsempioConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public DcLinqDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public DcLinqDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public DcLinqDataContext(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public DcLinqDataContext(System.Data.IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<Clienti> Clientis
		{
			get
			{
				return this.GetTable<Clienti>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Clienti")]
	public partial class Clienti
	{
		
		private int _Id;
		
		private string _Nome;
		
		private string _Cognome;
		
		private string _Indirizzo;
		
		private string _Cap;
		
		private string _Citta;
		
		private string _Tipologia;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nome")]
		public string Nome
		{
			get
			{
				return this._Nome;
			}
			set
			{
				this._Nome = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cognome")]
		public string Cognome
		{
			get
			{
				return this._Cognome;
			}
			set
			{
				this._Cognome = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Indirizzo")]
		public string Indirizzo
		{
			get
			{
				return this._Indirizzo;
			}
			set
			{
				this._Indirizzo = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cap")]
		public string Cap
		{
			get
			{
				return this._Cap;
			}
			set
			{
				this._Cap = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Citta")]
		public string Citta
		{
			get
			{
				return this._Citta;
			}
			set
			{
				this._Citta = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tipologia")]
		public string Tipologia
		{
			get
			{
				return this._Tipologia;
			}
			set
			{
				this._Tipologia = value;
			}
		}
	}
}
#pragma warning restore 1591
