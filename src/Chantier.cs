/*
 * Turns a site record ID into a two-line address. ToString fetches the row through
 * ChantierMgr.getChantierInfo on every call and formats its pipe-separated fields.
 */
using System;
using System.Linq;

namespace ValvoTo
{
    public class Chantier
    {
        private String DBIDChantier;
        public String AdrChantRue; 
        public String AdrChantNo; 
        public String AdrChantCP;
        public String AdrChantLocalite;
        public Boolean attest6PCRecue;




       

        public Chantier(String DBIDChantier)

        {
            this.DBIDChantier = DBIDChantier;
        }

        public override String ToString()
        {
            String aRenvoyer="";

            String data = ChantierMgr.getChantierInfo(this.DBIDChantier);
            // Data without a '|' returns an empty string instead of indexing fields that are not
            // there.
            if (data.Contains("|"))
            {
                // Field 0 is the ID, so fields 1 to 4 give street and number, a line break, then
                // postcode and locality; for example 'A|B|C|D|E|F' yields 'B C\rD E'.
                aRenvoyer += data.Split('|')[1] + " " + data.Split('|')[2] + "\r" + data.Split('|')[3] + " " + data.Split('|')[4];
            }
            
            return aRenvoyer;
        }


    }
}
