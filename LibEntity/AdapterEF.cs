/*
 * Loads every Clienti row through a private ESEMPIOEntities context into an in-memory list.
 */
using System.Collections.Generic;
using System.Linq;

namespace LibEntity
{
    public class AdapterEF
    {
        private ESEMPIOEntities dbEF = new ESEMPIOEntities();

        public List<Clienti> GetFullData()
        {
            return (from c in dbEF.Clienti select c).ToList();
        }
    }
}
