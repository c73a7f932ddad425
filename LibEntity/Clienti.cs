/*
 * Defines an Entity Framework entity object for the Clienti type of the ESEMPIOModel conceptual
 * model, with an integer key and six nullable string columns. Every property setter wraps its
 * field write between ReportPropertyChanging and ReportPropertyChanged, so the inherited
 * EntityObject change tracking sees both the old and the new value. Instances come either from the
 * factory method, which fills in only the key, or from the framework when it materializes query
 * results.
 */
namespace LibEntity
{
    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so an entity
    /// reached twice in one graph is written once and referenced after that.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ESEMPIOModel", Name="Clienti")]
    public class Clienti : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Clienti object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static Clienti CreateClienti(int id)
        {
            // Only the key is set here, so every string property stays null until it is assigned,
            // which the nullable mappings allow.
            Clienti clienti = new Clienti();
            clienti.Id = id;
            return clienti;
        }
        #endregion

        #region Primitive Properties

        /// <summary>
        /// Id is mapped as the entity key and as non-nullable. An int can never be null, so
        /// SetValidValue just returns the value unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // ReportPropertyChanging must run before the field write so the tracker can
                // capture the original value. ReportPropertyChanged runs after it and marks the
                // property as modified.
                this.ReportPropertyChanging("Id");
                this._Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private int _Id;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Nome
        {
            get
            {
                return _Nome;
            }
            set
            {
                this.ReportPropertyChanging("Nome");
                // The true argument declares the column nullable, so a null name is stored as it
                // is instead of raising a constraint exception.
                this._Nome = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Nome");
            }
        }
        private string _Nome;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public string Cognome
        {
            get
            {
                return _Cognome;
            }
            set
            {
                this.ReportPropertyChanging("Cognome");
                this._Cognome = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Cognome");
            }
        }
        private string _Cognome;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public string Indirizzo
        {
            get
            {
                return _Indirizzo;
            }
            set
            {
                this.ReportPropertyChanging("Indirizzo");
                this._Indirizzo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Indirizzo");
            }
        }
        private string _Indirizzo;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public string Cap
        {
            get
            {
                return _Cap;
            }
            set
            {
                this.ReportPropertyChanging("Cap");
                // Like the other string setters, this one accepts null and raises the same
                // changing/changed pair, so a later SaveChanges includes Cap among the modified
                // columns.
                this._Cap = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Cap");
            }
        }
        private string _Cap;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        public string Citta
        {
            get
            {
                return _Citta;
            }
            set
            {
                this.ReportPropertyChanging("Citta");
                this._Citta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Citta");
            }
        }
        private string _Citta;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Tipologia
        {
            get
            {
                return _Tipologia;
            }
            set
            {
                this.ReportPropertyChanging("Tipologia");
                // Tipologia is a free string with no check on its content here, so any value,
                // including an empty string or null, passes SetValidValue.
                this._Tipologia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Tipologia");
            }
        }
        private string _Tipologia;

        #endregion

    }
}
