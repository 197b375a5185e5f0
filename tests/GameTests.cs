/*
 * Drives the game and multiplayer scenes on the engine's simulated clock. Each test builds a
 * scene, steps time with Engine.Run, then checks named objects, their components, PlayerPrefs or
 * the console lines gathered by SceneTest. Click also advances 0.02 s, so times in assertions add
 * up across calls.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
    static int Count(string name) => Engine.Objects.Count(o => o.name == name);

    [Theory]
    [InlineData("game")]
    [InlineData("multiplayer")]
    public void Countdown_Ready_3_2_1_ThenEmpty(string scene)
    {
        (scene == "game" ? (Action)Scenes.Game : Scenes.Multiplayer)();
        // Select is lazy, so nothing runs until ToArray; each element advances one second and
        // reads the timer halfway, at 0.5, 1.5, 2.5, 3.5 and 4.5 s.
        var seen = new[] { "Ready", "3", "2", "1", "" }.Select(_ =>
        {
            Engine.Run(0.5f);
            var text = Find<TextMesh>("Timer").text;
            Engine.Run(0.5f);
            return text;
        });
        Assert.Equal(new[] { "Ready", "3", "2", "1", "" }, seen.ToArray());
    }

    [Fact]
    public void Clouds_SpawnAtTheSpanner_DriftLeft_ComeBackPastMinus6()
    {
        Scenes.Game();
        Engine.Run(0.9f);
        Assert.Equal(0, Count("Cloud(Clone)"));
        Engine.Run(0.2f);
        var cloud = Find<CloudScript>("Cloud(Clone)");
        var spawned = cloud.transform.position;
        Assert.InRange(spawned.x, 6.8f, 7);
        Assert.InRange(spawned.y, 1, 4);
        Assert.Equal(5, spawned.z);
        Assert.InRange(cloud.randomSize, 2, 4);
        Assert.InRange(cloud.moveSpeed, 1, 1.5f);
        Assert.Equal(cloud.randomSize, cloud.transform.localScale.x);
        Engine.Run(1);
        // One second later x has dropped by exactly moveSpeed, so the speed is in units per
        // second; the 3 compares to three decimals.
        Assert.Equal(spawned.x - cloud.moveSpeed, cloud.transform.position.x, 3);
        Engine.Run(2);
        Assert.Equal(2, Count("Cloud(Clone)"));

        // Just inside -6, one 0.02 s step at 1 or more units per second carries the cloud past -6,
        // and it is put back at x 6 with a new height.
        cloud.transform.position = new Vector3(-5.99f, 2, 5);
        Engine.Run(0.02f);
        Assert.Equal(6, cloud.transform.position.x);
        Assert.InRange(cloud.transform.position.y, -3, 4.5f);
    }

    [Fact]
    public void Grass_SpawnsAtTheSpanner_MovesBySpannerSpeed_SlowsDown_GoesPast11()
    {
        Scenes.Game();
        Engine.Run(0.02f);
        var spanner = Find<GrassSpannerScript>("FrontGrassSpanner");
        var grass = GameObject.Find("Grass(Clone)");
        Assert.Equal(new Vector3(-8, -4.5f, 1), grass.transform.position);
        Engine.Run(0.04f);
        Assert.Equal(-7.6f, grass.transform.position.x, 3);
        Engine.Run(1);
        // About 1.06 s in, the spanner has slowed to 0.18 while both spawn bounds have grown; 15 s
        // later it is near 0.08 to 0.1.
        Assert.Equal(0.18f, spanner.moveSpeed, 3);
        Assert.Equal(1.05f, spanner.spawnMin, 3);
        Assert.Equal(2.055f, spanner.spawnMax, 3);
        Engine.Run(1);
        Assert.False(grass);
        Assert.NotNull(GameObject.Find("Grass(Clone)"));

        Engine.Run(15);
        Assert.InRange(spanner.moveSpeed, 0.08f, 0.1f);
        Assert.InRange(spanner.spawnMin, 1.5f, 1.55f);
    }

    [Fact]
    public void Coin_ScrollsLeft_PlayersTouchPlaysSound_LeavesParticles_Hides()
    {
        Scenes.Game();
        Engine.Run(0.02f);
        var coin = GameObject.Find("Coin").transform;
        var scrolling = GameObject.Find("ScrollingObject").transform;
        float coinX = coin.position.x, scrollingX = scrolling.position.x;
        Engine.Run(1);
        Assert.Equal(coinX - 2, coin.position.x, 3);
        Assert.Equal(scrollingX - 3, scrolling.position.x, 3);
        Assert.DoesNotContain("Play coinpickup", Lines);

        // By 2.2 s the coin has reached the player: the sound plays and the coin is hidden by
        // turning off its renderer and collider, leaving particles that are gone 0.6 s later.
        Engine.Run(1.2f);
        Assert.Contains("Play coinpickup", Lines);
        Assert.False(coin.renderer.enabled);
        Assert.False(coin.collider2D.enabled);
        var particles = GameObject.Find("CoinParticles(Clone)");
        Assert.NotNull(particles);
        Engine.Run(0.6f);
        Assert.False(particles);
        Engine.Run(3.3f);
        Assert.False(coin);
        Assert.False(scrolling);
    }

    [Theory]
    [InlineData("CoinPickUp")]
    [InlineData("ScorePickUp")]
    public void PickUp_InItsBounds_MovesWhenThePlayerTouchesIt(string name)
    {
        Scenes.Game();
        Engine.Run(0.02f);
        var pickUp = GameObject.Find(name).transform;
        Assert.InRange(pickUp.position.x, -4, 4);
        Assert.Equal(-3, pickUp.position.y);
        // Moving it to x -10 first ends any contact, so putting it back at x 0, y -3 is a fresh
        // touch that must send it to a new x within -4 to 4.
        pickUp.position = new Vector3(-10, -3, 0);
        Engine.Run(0.02f);
        pickUp.position = new Vector3(0, -3, 0);
        Engine.Run(0.02f);
        Assert.NotEqual(0, pickUp.position.x);
        Assert.InRange(pickUp.position.x, -4, 4);
        Assert.Equal(-3, pickUp.position.y);
    }

    [Fact]
    public void CoinAndPickUps_AnotherObjectsTouch_DoesNothing()
    {
        Scenes.Game();
        Engine.Run(0.02f);
        var enemy = GameObject.Find("Enemy").transform;
        foreach (var name in new[] { "Coin", "CoinPickUp", "ScorePickUp" })
        {
            var touched = GameObject.Find(name).transform;
            var at = touched.position;
            // The enemy is set on each object; up to 0.1 of leftward drift is allowed for
            // scrolling, but no jump or hiding. Returning it to 6, 3, 0 ends the overlap.
            enemy.position = at;
            Engine.Run(0.02f);
            Assert.InRange(touched.position.x, at.x - 0.1f, at.x);
            Assert.True(touched.renderer.enabled);
            enemy.position = new Vector3(6, 3, 0);
            Engine.Run(0.02f);
        }
        Assert.DoesNotContain("Play coinpickup", Lines);
    }

    [Fact]
    public void Player_MovesTowardTheTouchedX_AtMaxMoveSpeed_WithinItsBounds()
    {
        Scenes.Game();
        Engine.Run(0.02f);
        var player = GameObject.Find("Player").transform;
        // Click runs one 0.02 s step, after which the player is at 0.74; 0.1 s later it has
        // reached the target 2 and stopped there.
        Click(2, 0);
        Assert.Equal(0.74f, player.position.x, 3);
        Engine.Run(0.1f);
        Assert.Equal(2, player.position.x, 3);
        foreach (var x in new[] { 10, -10 })
        {
            Click(x, 0);
            // 25 steps of 0.02 s give half a second to reach the edge; every step is checked, and
            // x ends on the bound with the click's sign.
            for (int i = 0; i < 25; i++)
            {
                Engine.Run(0.02f);
                Assert.InRange(player.position.x, -4, 4);
            }
            Assert.Equal(Math.Sign(x) * 4, player.position.x);
        }
    }

    [Fact]
    public void Enemy_AddForceLaunchesIt_CollisionPlaysHit_ResetPositionStopsIt()
    {
        Scenes.Game();
        Engine.Run(0.02f);
        var enemy = Find<EnemyScript>("Enemy");
        Assert.InRange(enemy.force.x, -310, -290);
        Assert.InRange(enemy.force.y, -310, -290);
        enemy.AddForce();
        // The velocity equals force times one 0.02 s step, so a force of -300 gives -6.
        Assert.Equal(enemy.force.x * 0.02f, enemy.rigidbody2D.velocity.x, 3);
        Assert.Equal(enemy.force.y * 0.02f, enemy.rigidbody2D.velocity.y, 3);
        Engine.Run(1.2f);
        Assert.Contains("Play hitWalls", Lines);
        // The enemy is at 6, 3, 0 and still there 0.1 s later, so its motion was stopped as well.
        enemy.ResetPosition();
        Engine.Run(0.1f);
        Assert.Equal(new Vector3(6, 3, 0), enemy.transform.position);
    }

    [Fact]
    public void Lives_ShowTheSpriteOfTheCount_NothingForZero()
    {
        Scenes.Game();
        Engine.Run(0.02f);
        var lives = Find<LivesScript>("Lives");
        var shown = lives.GetComponent<SpriteRenderer>();
        for (int n = 1; n <= 6; n++)
        {
            lives.Lives(n);
            Assert.Equal("lives" + n, shown.sprite.name);
        }
        lives.Lives(0);
        Assert.Null(shown.sprite);
    }

    [Fact]
    public void Labels_SetTheirTextOnStart_TapNowGoneAfter2s()
    {
        Scenes.Game();
        Engine.Run(0.02f);
        Assert.Equal("tap on Screen to jump", Find<TextMesh>("PreGamePopUpText").text);
        Assert.Equal("You missed\nGame Over", Find<TextMesh>("ShowText").text);
        Assert.Equal("Buy the Properties\nMoney can buy everything", Find<TextMesh>("Tip").text);
        Engine.Run(1.9f);
        Assert.NotNull(GameObject.Find("TapNow"));
        Engine.Run(0.2f);
        Assert.Null(GameObject.Find("TapNow"));

        // Reset clears objects but not PlayerPrefs, which only the SceneTest constructor deletes.
        Engine.Reset();
        Scenes.Multiplayer();
        Engine.Run(0.02f);
        Assert.Equal("Player 1 \n Tap Here", Find<TextMesh>("Player1Label").text);
        Assert.Equal("Player 2 \n Tap here ", Find<TextMesh>("Player2Label").text);
    }

    [Theory]
    [InlineData(typeof(Sounds))]
    [InlineData(typeof(Voices))]
    public void SoundsAndVoices_EachMethodPlaysItsOwnSource(Type type)
    {
        Scenes.Game();
        Engine.Run(0.02f);
        var component = GameObject.Find(type.Name).GetComponent(type);
        // Calls every public instance method declared on the type with no arguments, then expects
        // the sorted console lines to be exactly "Play " plus each public field's name, so methods
        // and fields pair up one to one.
        foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            method.Invoke(component, null);
        Assert.Equal(type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select(f => "Play " + f.Name).OrderBy(s => s), Lines.OrderBy(s => s));
    }
}
