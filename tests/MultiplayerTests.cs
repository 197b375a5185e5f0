/*
 * Checks the multiplayer AI paddle, its bet-dependent settings, the multiplier text and the combo,
 * score and ready popups. It places objects, steps the clock and reads fields, texts and
 * PlayerPrefs. Popup builds a bare object holding just the script under test, so that script runs
 * outside a scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MultiplayerTests : SceneTest
{
    [Fact]
    public void AI_FollowsTheRisingBallAboveMinPosition_WithinItsBounds_ElseStays()
    {
        Scenes.Multiplayer();
        var ball = GameObject.Find("ball");
        var body = ball.GetComponent<Rigidbody2D>();
        var ai = GameObject.Find("Player2").transform;
        // Places the ball, gives it a rising or falling speed and lets the AI react for one
        // second.
        void Ball(float x, float y, float velocityY)
        {
            ball.transform.position = new Vector3(x, y, 0);
            body.velocity = new Vector2(0, velocityY);
            Engine.Run(1);
        }

        // The AI follows the ball's x only while the ball rises above minPosition, at most 0.5 in
        // this tier. A falling ball or one at y -3 leaves it at 2, and at x 10 it stops between 4
        // and 4.1.
        Ball(2, 1, 0.1f);
        Assert.Equal(2, ai.position.x, 3);
        Ball(-2, 1, -0.1f);
        Assert.Equal(2, ai.position.x, 3);
        Ball(-2, -3, 0.1f);
        Assert.Equal(2, ai.position.x, 3);
        Ball(10, 1, 0.1f);
        Assert.InRange(ai.position.x, 4, 4.1f);
    }

    [Theory]
    [InlineData(0, 3, 4, -0.5f, 0.5f)]
    [InlineData(10000000, 4, 7.5f, -2, 0)]
    public void AI_DrawsSpeedAndMinPositionFromTheBetTier(int bet, float slowest, float fastest, float lowest, float highest)
    {
        // Bet 0 leaves betAmount unset after DeleteAll; ten million selects the other tier with
        // its own ranges.
        if (bet != 0) PlayerPrefs.SetInt("betAmount", bet);
        Scenes.Multiplayer();
        var ai = Find<player2AI>("Player2");
        var speeds = Enumerable.Range(0, 20).Select(_ =>
        {
            Engine.Run(0.5f);
            Assert.InRange(ai.minPosition, lowest, highest);
            return ai.maxMoveSpeed;
        }).ToArray();
        Assert.All(speeds, speed => Assert.InRange(speed, slowest, fastest));
        // More than five distinct values in 20 samples show the speed is redrawn during play, not
        // fixed once.
        Assert.True(speeds.Distinct().Count() > 5);
    }

    [Fact]
    public void Multiplier_ShowsPlusScoreAtTheShot_ClearedAfter075s()
    {
        Scenes.Multiplayer();
        Engine.Run(0.1f);
        var multiplier = Find<MultiplierTextScript>("Multiplier");
        multiplier.UpdateMultiplier(5);
        Assert.Equal("+5", multiplier.textMesh.text);
        Assert.Equal(GameObject.Find("ball").transform.position, multiplier.transform.position);
        Engine.Run(0.7f);
        Assert.Equal("+5", multiplier.textMesh.text);
        Engine.Run(0.1f);
        Assert.Equal("", multiplier.textMesh.text);
    }

    static TextMesh Popup<T>() where T : Component
    {
        var prefab = new GameObject("Popup");
        prefab.AddComponent<TextMesh>();
        prefab.AddComponent<T>();
        prefab.SetActive(false);
        // The text is checked right after Instantiate returns, so the scripts must set it while
        // the clone is made.
        return ((GameObject)Object.Instantiate(prefab, new Vector3(), Quaternion.identity)).GetComponent<TextMesh>();
    }

    [Fact]
    public void ComboAndScorePopups_ShowTheStoredAmounts_ScoreReset_GoneAfterDestroyTime()
    {
        PlayerPrefs.SetInt("comboAmount", 3);
        PlayerPrefs.SetInt("scoreInThisRound", 40);
        var combo = Popup<multipliedCombo_TextMeshScript>();
        var score = Popup<multipliedScore_TextMeshScript>();
        Assert.Equal("Combo\nx3", combo.text);
        Assert.Equal("+40", score.text);
        // By 0.5 s the round score is reset to 0 and both popups still exist; by 0.7 s both are
        // destroyed.
        Engine.Run(0.5f);
        Assert.Equal(0, PlayerPrefs.GetInt("scoreInThisRound"));
        Assert.True(combo && score);
        Engine.Run(0.2f);
        Assert.False(combo || score);
    }

    [Fact]
    public void ReadyPopup_FindAMatchHiddenUntilATap_ThenThePopupHides()
    {
        Scenes.Multiplayer();
        Engine.Run(0.02f);
        Assert.Null(GameObject.Find("FindAMatch"));
        var popup = GameObject.Find("ReadyPopup").transform;
        Click(3, -3);
        Assert.False(popup.renderer.enabled);
        Assert.False(popup.collider2D.enabled);
        Assert.NotNull(GameObject.Find("FindAMatch"));
    }
}
