#pragma warning disable 1591

namespace LibEntity
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    public class DatabaseEsempioEntities : ObjectContext
    {
        public DatabaseEsempioEntities()
            : base("name=DatabaseEsempioEntities", "DatabaseEsempioEntities")
        {
        }
        public DatabaseEsempioEntities(string connectionString)
            : base(connectionString, "DatabaseEsempioEntities")
        {
        }
        public DatabaseEsempioEntities(EntityConnection connection)
            : base(connection, "DatabaseEsempioEntities")
        {
        }

        public ObjectQuery<Clienti> Clienti
        {
            get
            {
                if ((_Clienti == null))
                {
                    _Clienti = base.CreateQuery<Clienti>("[Clienti]");
                }
                return _Clienti;
            }
        }
        private ObjectQuery<Clienti> _Clienti;

        public void AddToClienti(Clienti clienti)
        {
            base.AddObject("Clienti", clienti);
        }
    }

    [EdmEntityTypeAttribute(NamespaceName="DatabaseEsempioModel", Name="Clienti")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Clienti : EntityObject
    {
        public static Clienti CreateClienti(int id)
        {
            Clienti clienti = new Clienti();
            clienti.Id = id;
            return clienti;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private int _Id;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Nome
        {
            get
            {
                return _Nome;
            }
            set
            {
                this.ReportPropertyChanging("Nome");
                this._Nome = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Nome");
            }
        }
        private string _Nome;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Cognome
        {
            get
            {
                return _Cognome;
            }
            set
            {
                this.ReportPropertyChanging("Cognome");
                this._Cognome = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Cognome");
            }
        }
        private string _Cognome;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Indirizzo
        {
            get
            {
                return _Indirizzo;
            }
            set
            {
                this.ReportPropertyChanging("Indirizzo");
                this._Indirizzo = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Indirizzo");
            }
        }
        private string _Indirizzo;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Cap
        {
            get
            {
                return _Cap;
            }
            set
            {
                this.ReportPropertyChanging("Cap");
                this._Cap = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Cap");
            }
        }
        private string _Cap;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Citta
        {
            get
            {
                return _Citta;
            }
            set
            {
                this.ReportPropertyChanging("Citta");
                this._Citta = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Citta");
            }
        }
        private string _Citta;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Tipologia
        {
            get
            {
                return _Tipologia;
            }
            set
            {
                this.ReportPropertyChanging("Tipologia");
                this._Tipologia = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Tipologia");
            }
        }
        private string _Tipologia;
    }
}
