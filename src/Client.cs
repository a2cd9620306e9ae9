/*
 * Builds a multi-line postal label for a client from the 13 pipe-separated fields returned by
 * clientMgr.getClientInfo, fetched again on each ToString call.
 */
using System;

namespace ValvoTo
{
    public class Client
    {

        private String DBIDClient;

        public Client(String DBIDClient)

        {
            this.DBIDClient = DBIDClient;
        }


        public override String ToString()
        {
            String aRenvoyer="";
            // If the data has fewer than 13 fields, the indexing below throws
            // IndexOutOfRangeException.
            String data = clientMgr.getClientInfo(this.DBIDClient);

        

            // Index 10 is NomSociete. A company name, plus TypeSociete from index 11, replaces
            // Titre Nom Prenom from indexes 0 to 2.
            if(data.Split('|')[10] != "")
            {
                aRenvoyer += data.Split('|')[10];
                if(data.Split('|')[11] != "")
                {
                    aRenvoyer +=" "+ data.Split('|')[11];
                }

            }
            else
            {
                aRenvoyer += data.Split('|')[0] + " "  + data.Split('|')[1] + " "  + data.Split('|')[2];
            }
            aRenvoyer += "\r";
            aRenvoyer += data.Split('|')[3] + " "  + data.Split('|')[4];
            aRenvoyer += "\r";
            aRenvoyer += data.Split('|')[5] + " "  + data.Split('|')[6];
            // Index 12 is TVA. When it is empty, a fixed not-subject-to-VAT line is written
            // instead.
            if(data.Split('|')[12] != "")
            {
                aRenvoyer += "\r"+data.Split('|')[12];
            }
            else
            {
                aRenvoyer += "\rNon Assujetti à la TVA";
            }
         


            return aRenvoyer;
        }

    }
}
