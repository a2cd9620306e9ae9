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
    }
}
