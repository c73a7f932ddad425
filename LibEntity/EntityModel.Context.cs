/*
 * ObjectContext exposing the Clienti entity set as a lazily created query and registering new
 * Clienti objects for insertion.
 */
namespace LibEntity
{
    public class ESEMPIOEntities : System.Data.Objects.ObjectContext
    {
        /// <summary>
        /// The "name=" form reads the ESEMPIOEntities connection string from application
        /// configuration.
        /// </summary>
        public ESEMPIOEntities()
            : base("name=ESEMPIOEntities", "ESEMPIOEntities")
        {
        }

        public ESEMPIOEntities(string connectionString)
            : base(connectionString, "ESEMPIOEntities")
        {
        }

        public ESEMPIOEntities(System.Data.EntityClient.EntityConnection connection)
            : base(connection, "ESEMPIOEntities")
        {
        }
    
        private System.Data.Objects.ObjectQuery<Clienti> _Clienti;
        public System.Data.Objects.ObjectQuery<Clienti> Clienti
        {
            get
            {
                // The query is created on first access; later reads reuse that instance.
                if ((_Clienti == null))
                {
                    _Clienti = base.CreateQuery<Clienti>("[Clienti]");
                }
                return _Clienti;
            }
        }
    
        public void AddToClienti(Clienti clienti)
        {
            // This only marks the object as added; SaveChanges writes it.
            base.AddObject("Clienti", clienti);
        }
    }
    
}
