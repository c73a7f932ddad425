/*
 * Gives the same three customer views as Adapter, but through LINQ queries over DcLinqDataContext
 * that project into anonymous types. ObtainDataTableFromIEnumerable turns any sequence into a
 * DataTable by reflection, and the queries run only when that method enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace CL_Adapter
{
    public class AdapterLinq
    {
        private DcLinqDataContext db = new DcLinqDataContext();
        
        public AdapterLinq()
        {
        }

        public DataTable ObtainDataTableFromIEnumerable(System.Collections.IEnumerable p_ien)
        {
            DataTable dtToReturn = new DataTable();
            foreach (Object o in p_ien)
            {
                var myType = o.GetType();
                var props = myType.GetProperties();
                // Columns come only from the first element, so every later element must expose the
                // same property names. An empty sequence yields a table with no columns and no
                // rows.
                if (dtToReturn.Columns.Count == 0)
                {
                    foreach (var pi in props)
                    {
                        dtToReturn.Columns.Add(pi.Name, pi.PropertyType);
                    }
                }
                DataRow dr = dtToReturn.NewRow();
                // A null element would already have thrown at GetType above.
                foreach (var pi in props)
                {
                    dr[pi.Name] = pi.GetValue(o, null);
                }
                dtToReturn.Rows.Add(dr);
            }
            return dtToReturn;
        }

        public DataTable GetData()
        {
            var clienti = db.Clientis;
            // Columns come out as Id, Cognome, Nome, unlike Adapter's ID, Nome, Cognome.
            var query = from c in clienti
                        select new { c.Id, c.Cognome, c.Nome };
            return this.ObtainDataTableFromIEnumerable(query);
        }

        public DataTable GetFullData()
        {
            var clienti = db.Clientis;
            var query = from c in clienti
                        select new { c.Id, c.Cognome, c.Nome, c.Indirizzo, c.Cap, c.Citta, c.Tipologia };
            return this.ObtainDataTableFromIEnumerable(query);
        }

        public DataTable GetDataByID(int p_id)
        {
            // Both stages are deferred and chain into a single query.
            var clienti = from c in db.Clientis
                          where c.Id.Equals(p_id)
                          select c;

            var query = from c in clienti
                        select new { c.Id, c.Cognome, c.Nome };
            return this.ObtainDataTableFromIEnumerable(query);
        }
    }
}
