using Qublock.Core;
using Qublock.Data.Blocks;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void ThePlayerJoinsAtTheSpawnPointOnSolidGround()
    {
        using (LocalServer server = new LocalServer())
        {
            server.Join();
            Vector3 position = PlayerRef.transform.position;
            Assert.Equal(0, Mathf.RoundToInt(position.x));
            Assert.Equal(70, Mathf.RoundToInt(position.y));
            Assert.Equal(0, Mathf.RoundToInt(position.z));
            Assert.True(World.PositionIsLoaded(0, 69, 0));
            Assert.True(Argosy.Get(World.data[0, 69, 0]).Solid);
            Assert.False(Argosy.Get(World.data[0, 70, 0]).Solid);
            Assert.Equal(20, Subsistion.Health);
        }
    }

    [Fact]
    public void WithoutAServerTheGameDoesNotRun()
    {
        Scene.Load();
        Scene.RunFor(1);
        Assert.False(Network.Running);
        Assert.True(LoadingScreen.instance.loadingScreen.activeSelf);
        PlayerLoop.Shutdown();
    }
}
