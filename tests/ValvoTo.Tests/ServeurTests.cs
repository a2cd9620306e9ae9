using System;
using Xunit;

namespace ValvoTo.Tests
{
    public class ServeurTests
    {
        public ServeurTests() { Base.Connecter(); }

        [Fact]
        public void UneReponseErreurEstUnEchec()
        {
            Assert.False(SQLQuery.FnExecUpdateQuery("UPDATE TABLE_INCONNUE SET x = 1;"));
        }

        [Fact]
        public void UneConnexionPerdueEstRetentee()
        {
            // La première réponse de la base contient "lost connection", la suivante non
            string sequence = "essai_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Base.Exec("CREATE SEQUENCE " + sequence);
            try
            {
                Assert.Equal("ok|;", SQLQuery.FnExecSelectQuery("SELECT IF(NEXTVAL(" + sequence + ") = 1, 'Lost connection to MySQL server during query', 'ok');"));
                // Deux appels : la requête et un seul nouvel essai
                Assert.Equal(3L, Convert.ToInt64(Base.Scalar("SELECT NEXTVAL(" + sequence + ")")));
            }
            finally
            {
                Base.Exec("DROP SEQUENCE " + sequence);
            }
        }

    }
}
