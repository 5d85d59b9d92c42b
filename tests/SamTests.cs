/*
 * Drives a Sam table through the scripted host, and also calls the hand evaluator and card
 * controller directly. OpenTable seats alice (this client) at position 1, bob at 2 (local Seat1)
 * and carol at 3 (local Seat2), each with 13 cards, and gives the room two history sets. Deal
 * hands this client its cards, and MyTurn makes it the actor. "press 0 i" toggles the i-th card of
 * the sorted local hand, and "^" marks a selected card. Pick looks up card objects in the dealt
 * hand, so Deal must run before it.
 */
using System.Collections.Generic;
using System.Linq;
using Sam;
using Xunit;

public class SamTests : HostTest
{
    /// <summary>
    /// This client (alice) sits at seat 1 of 4, bob at seat 2 and carol at seat 3; bob acts.
    /// </summary>
    private string OpenTable()
    {
        return Run("user 1 alice displayname=Alice chip=5000 position=1 cardCount=13", "user 2 bob displayname=Bob chip=3000 position=2 cardCount=13",
            "user 3 carol displayname=Carol chip=1000 position=3 cardCount=13", "room actor=2 remainTime=5000 history0=5s-5h history1=4c-4d", "me 1", "open sam", "show");
    }

    private string Deal(string hand)
    {
        return Run("server s-dealCard card=" + hand, "show");
    }

    private string MyTurn()
    {
        return Run("room actor=1", "server s-actorRotated", "show");
    }

    private SAMCardController Cards
    {
        get { return host.Find<SAMCardController>(); }
    }

    private List<SAMCard> Pick(string codes)
    {
        // An empty string gives an empty list; Single throws unless the code occurs in the hand
        // exactly once.
        return codes == "" ? new List<SAMCard>() : codes.Split('-').Select(code => Cards.GetCardList(0).Single(c => c.GetRankSuit() == code)).ToList();
    }

    [Fact]
    public void OpeningShowsSeatsBacksAndHistoryWithPlayAndPassHidden()
    {
        string output = OpenTable();
        Assert.Equal(52, Cards.deckContainerScript.transform.childCount + 26 + 4);
        Assert.Contains("/sam/Seat1/UserName: text=\"Bob\"", output);
        Assert.Contains("/sam/Seat1/Timer", output);
        // cardCount=13 gives carol 13 backs at local Seat2.
        Assert.Contains("/sam/Cards2: cards=" + string.Join(" ", Enumerable.Repeat("back", 13)), output);
        // history0 is drawn as History1 and history1 as History2.
        Assert.Contains("/sam/History1: cards=5s 5h", output);
        Assert.Contains("/sam/History2: cards=4c 4d", output);
        Assert.DoesNotContain("PlayButton", output);
        Assert.DoesNotContain("PassButton", output);
        // The hand is shown sorted, with 2 placed after higher-numbered ranks: 2d-4s-3s becomes 3s
        // 4s 2d.
        Assert.Contains("/sam/Cards0: cards=3s 4s 2d", Deal("2d-4s-3s"));
    }

    [Fact]
    public void PlayIsEnabledOnlyOnThisClientsTurnForAValidSelection()
    {
        OpenTable();
        Deal("3s-4s-5s-9h");
        // The 3s selected here stays selected, but Play stays hidden until it is this client's
        // turn.
        Assert.DoesNotContain("PlayButton", Run("press 0 0", "show"));
        string output = MyTurn();
        Assert.Contains("/sam/Seat0/Timer", output);
        Assert.DoesNotContain("/sam/Seat1/Timer", output);
        // Three presses in all on card 0 leave 3s selected, and a single card is a valid play.
        Assert.Contains("/sam/PlayButton: sprite=PlayButton, button enabled", Run("press 0 0", "press 0 0", "show"));
        // Adding 9h makes the selection 3s plus 9h, which is not a valid set, so Play is hidden
        // again.
        Assert.DoesNotContain("PlayButton", Run("press 0 3", "show"));
        Assert.Contains("/sam/Cards0: cards=3s^ 4s 5s 9h^", Run("show"));
    }

    [Fact]
    public void PlayMovesTheSelectionToTheLatestHistoryAndSendsItOnce()
    {
        OpenTable();
        Deal("3s-4s-5s-9h");
        MyTurn();
        // The selection order 5s, 3s, 4s is sent sorted as 3s-4s-5s; the played set takes History1
        // and the previous top moves down to History2.
        string output = Run("press 0 2", "press 0 0", "press 0 1", "click SAMGameScene.OnClickPlayButton", "show");
        Assert.Contains("[server] ExtensionRequest b-user-action {data: 3s-4s-5s}", output);
        Assert.Contains("/sam/History1: cards=3s^ 4s^ 5s^", output);
        Assert.Contains("/sam/History2: cards=5s 5h", output);
        Assert.Contains("/sam/Cards0: cards=9h", output);
        // The played cards have left the hand, so a second click sends nothing.
        Assert.DoesNotContain("[server]", Run("click SAMGameScene.OnClickPlayButton"));
        // The server's echo of this client's own play does not redraw History1 unmarked.
        Assert.DoesNotContain("History1: cards=3s 4s 5s\n", Run("server b-user-action sfsId=1 data=3s-4s-5s", "show"));
    }

    [Fact]
    public void AResumeAfterTheOwnConfirmedPlayRepaintsOnlyTheCardsLeftAndNoneSelected()
    {
        OpenTable();
        Deal("3s-4s-5s-9h");
        MyTurn();
        Run("press 0 0", "press 0 1", "press 0 2", "click SAMGameScene.OnClickPlayButton", "server b-user-action sfsId=1 data=3s-4s-5s");
        // The room now holds the played set as history0, so a resume rebuilds the hand and history
        // from room data without selection marks.
        string output = Run("room actor=2 history0=3s-4s-5s history1=5s-5h", "click SAMGameScene.OnApplicationPause false", "show");
        Assert.Contains("/sam/Cards0: cards=9h\n", output);
        Assert.Contains("/sam/History1: cards=3s 4s 5s\n", output);
        Assert.Contains("/sam/History2: cards=5s 5h\n", output);
    }

    [Fact]
    public void PassSendsTheEmptyActionAndMarksTheSeatOnlyOnThisClientsTurn()
    {
        OpenTable();
        Deal("3s-4s");
        // Pass before this client's turn sends nothing.
        Assert.DoesNotContain("[server]", Run("click SAMGameScene.OnClickPassButton"));
        MyTurn();
        string output = Run("click SAMGameScene.OnClickPassButton", "show");
        Assert.Contains("[server] ExtensionRequest b-user-action {}", output);
        Assert.Contains("/sam/Seat0/Fold: sprite=fold", output);
    }

    [Fact]
    public void SortCyclesDefaultStraightsFirstPairsFirst()
    {
        OpenTable();
        Deal("3s-3h-9c-tc-jc-2d");
        // Clicks cycle straights first, then pairs first, then the default rank order. For this
        // hand the default order matches pairs first, so the second and third clicks print the
        // same thing and the fourth returns to straights first.
        Assert.Contains("/sam/Cards0: cards=9c tc jc 3s 3h 2d", Run("click SAMGameScene.OnClickSortButton", "show"));
        Assert.Contains("/sam/Cards0: cards=3s 3h 9c tc jc 2d", Run("click SAMGameScene.OnClickSortButton", "show"));
        Assert.Contains("/sam/Cards0: cards=3s 3h 9c tc jc 2d", Run("click SAMGameScene.OnClickSortButton", "show"));
        Assert.Contains("/sam/Cards0: cards=9c tc jc 3s 3h 2d", Run("click SAMGameScene.OnClickSortButton", "show"));
    }

    [Fact]
    public void AnotherPlayersPlayShowsItsFacesAndMustBeBeatenUntilANewRound()
    {
        OpenTable();
        Deal("3s-4s-8h-8d");
        // A b-user-action with no data is a pass: carol's seat gets the fold mark, and bob's 7c-7d
        // drops his backs from 13 to 11.
        string output = Run("server b-user-action sfsId=2 data=7c-7d", "server b-user-action sfsId=3", "show");
        Assert.Contains("/sam/History1: cards=7c 7d", output);
        Assert.Contains("/sam/History2: cards=5s 5h", output);
        Assert.Contains("/sam/Cards1: cards=" + string.Join(" ", Enumerable.Repeat("back", 11)), output);
        Assert.Contains("/sam/Seat2/Fold: sprite=fold", output);
        Assert.Contains("/sam/PassButton: sprite=PassButton, button enabled", MyTurn());
        // The pair 3s-4s does not beat bob's 7s, so Play is shown but disabled.
        Assert.Contains("/sam/PlayButton: sprite=PlayButton, button disabled", Run("press 0 0", "press 0 1", "show"));
        // Deselecting 3s and 4s and selecting the two 8s forms a pair higher than 7s, which
        // enables Play.
        Assert.Contains("/sam/PlayButton: sprite=PlayButton, button enabled", Run("press 0 0", "press 0 1", "press 0 2", "press 0 3", "show"));
        // s-resetCycle clears the set to beat and the fold marks, so the single 3s alone is valid
        // again.
        output = Run("press 0 2", "press 0 3", "server s-resetCycle", "press 0 0", "show");
        Assert.Contains("/sam/PlayButton: sprite=PlayButton, button enabled", output);
        Assert.DoesNotContain("Fold", output);
    }

    [Fact]
    public void SuggestionSelectsTheFirstSetThatAnswersThePlay()
    {
        OpenTable();
        Deal("3s-9c-tc-jc-qd");
        Run("server b-user-action sfsId=2 data=6c-7c-8c");
        MyTurn();
        Assert.Contains("/sam/Cards0: cards=3s 9c^ tc jc qd", Run("press 0 1", "show"));
        // With VPConfigUtils.TURN_ON_SUGGESTION set, pressing 9c selects 9c-tc-jc, a three-card
        // straight that answers 6c-7c-8c.
        Assert.Contains("/sam/Cards0: cards=3s 9c^ tc^ jc^ qd", Run("press 0 1", "type VPConfigUtils.TURN_ON_SUGGESTION 1", "press 0 1", "show"));
        Assert.Contains("[server] ExtensionRequest b-user-action {data: 9c-tc-jc}", Run("click SAMGameScene.OnClickPlayButton"));
    }

    [Fact]
    public void SamDeclarationShowsTheWidgetAndItsButtonsSendTheRoomCommand()
    {
        OpenTable();
        Deal("3s-4s");
        string output = Run("server s-show-call-sam", "show");
        Assert.Contains("/sam/SamWidget: sprite=call_sam", output);
        Assert.Contains("/sam/Seat2/Timer: text=\"14\"", output);
        // Both buttons send b-room-command with this client's sfsId 1 and task 1; callSam is 0 for
        // cancel and 1 for sam.
        Assert.Contains("[server] ExtensionRequest b-room-command {sfsId: 1, task: 1, callSam: 0}", Run("click SAMGameScene.OnClickCancelSamButton"));
        Assert.Contains("[server] ExtensionRequest b-room-command {sfsId: 1, task: 1, callSam: 1}", Run("click SAMGameScene.OnClickSamButton"));
        // Carol declining removes her timer but keeps the widget; bob declaring then removes the
        // widget.
        output = Run("server s-show-call-sam", "server s-call-sam sfsId=3 callSam=0", "show");
        Assert.DoesNotContain("/sam/Seat2/Timer", output);
        Assert.Contains("/sam/SamWidget", output);
        output = Run("server s-call-sam sfsId=2 callSam=1", "show");
        Assert.DoesNotContain("SamWidget", output);
        Assert.DoesNotContain("/sam/Seat0/Timer", output);
    }

    [Fact]
    public void PunishmentsShowTheChipsAtTheSeatsAndTheEndShowsHandsPlacesAndTheInstantWin()
    {
        OpenTable();
        Deal("3s-4s");
        // The ids and chips lists line up by index, so bob's +500 shows on Seat1.
        Assert.Contains("/sam/Seat1/Tooltip: text=\"+500\"", Run("server s-punish ids=1,2 chips=-500,500", "show"));
        // Trailing commas are tolerated, and -1000 is formatted as "-1,000".
        Assert.Contains("/sam/Seat2/Tooltip: text=\"-1,000\"", Run("server s-sub-punish ids=3, chips=-1000,", "show"));
        // The cards, ranks and ids lists line up by index. Bob's empty cards entry leaves his hand
        // unchanged, and each rank becomes an endgame/N texture.
        string output = Run("server s-endGame ids=1,2,3 cards=3s-4s,,2s-2h ranks=3,1,2 instantWin=1", "show");
        Assert.Contains("/sam/Seat0/Rank: texture=endgame/3", output);
        Assert.Contains("/sam/Seat1/Tooltip: text=\"Instant win!\"", output);
        Assert.Contains("/sam/Seat1/Rank: texture=endgame/1", output);
        Assert.Contains("/sam/Cards2: cards=2s 2h back", output);
        Assert.Contains("/sam/InstantWin: sprite=instant_win", output);
        // Five seconds later, hands and rank images are cleared.
        output = Run("wait 5", "show");
        Assert.Contains("/sam/Cards0: cards=\n", output);
        Assert.DoesNotContain("Rank", output);
    }

    [Theory]
    [InlineData("", "3s-4s-5s", true)]
    [InlineData("", "as-2s-3s", true)]
    [InlineData("", "2s-3s-4s", true)]
    [InlineData("", "qh-kh-ah", true)]
    [InlineData("", "kh-ah-2s", false)]
    [InlineData("", "3s-4s-6s", false)]
    [InlineData("", "3s-3h-4s", false)]
    [InlineData("3s", "4s", true)]
    [InlineData("4s", "3s", false)]
    [InlineData("2s", "ah", false)]
    [InlineData("3s-3h", "4s-4h", true)]
    [InlineData("3s-3h", "4s", false)]
    [InlineData("3s-3h-3c", "4s-4h-4c", true)]
    [InlineData("3s-4s-5s", "4h-5h-6h", true)]
    [InlineData("3s-4s-5s", "4h-5h-6h-7h", false)]
    [InlineData("as-2s-3s", "2h-3h-4h", true)]
    [InlineData("qh-kh-ah", "as-2s-3s", false)]
    [InlineData("2s", "7c-7d-7h-7s", true)]
    [InlineData("2s-2h", "7c-7d-7h-7s", false)]
    public void EachKindOfSetIsBeatenOnlyByAHigherSetOfTheSameKindAndLength(string table, string play, bool valid)
    {
        OpenTable();
        // The dealt hand contains every code used by the rows, so Pick can find each one.
        Deal("3s-3h-3c-4s-4h-4c-5s-5h-6s-6h-7h-7c-7d-7s-qh-kh-ah-as-2s-2h");
        // A null table set means leading. Straights run A-2-3 through Q-K-A but never wrap K-A-2.
        // A set beats only one of the same kind and length, and four of a kind beats a single 2
        // but not a pair of 2s.
        SAMEvalueResult onTable = table == "" ? null : new SAMEvalueResult(Pick(table));
        Assert.Equal(valid, SAMHandEvaluator.CheckValid(Pick(play), onTable, new List<SAMCard>()));
    }

    [Fact]
    public void FindStraightTakesTheLongestAndFindGreatPairTheHighestGroup()
    {
        OpenTable();
        Deal("3s-4s-5s-7d-8d-9d-td-kh-ah-2s-9h-9c");
        // The five-card ah-2s-3s-4s-5s wins over the four-card 7d-8d-9d-td, and findGreatPair
        // picks the three 9s.
        Assert.Equal("ah-2s-3s-4s-5s", string.Join("-", SAMHandEvaluator.findStraight(Cards.GetCardList(0)).Select(c => c.GetRankSuit())));
        Assert.Equal(new[] { "9d", "9h", "9c" }, SAMHandEvaluator.findGreatPair(Pick("3s-9d-9h-9c-2s")).Select(c => c.GetRankSuit()));
        Assert.Null(SAMHandEvaluator.findStraight(Pick("kh-ah-2s")));
        Assert.Null(SAMHandEvaluator.findGreatPair(Pick("3s-4s")));
    }

    [Fact]
    public void SuggestCardsPicksTheBotsSetOrReturnsFalseWhenNothingBeatsThePlay()
    {
        OpenTable();
        Deal("4s-5s-6s-8h-8d-ks");
        MyTurn();
        // When leading, SuggestCards selects 4s-5s-6s and returns True.
        Assert.Contains("returned True", Run("click SAMCardController.SuggestCards"));
        Assert.Contains("/sam/Cards0: cards=4s^ 5s^ 6s^ 8d 8h ks", Run("show"));
        Run("server b-user-action sfsId=2 data=7c-7d");
        // Facing 7c-7d, it switches to the pair of 8s.
        Assert.Contains("/sam/Cards0: cards=4s 5s 6s 8d^ 8h^ ks", Run("click SAMCardController.SuggestCards", "show"));
        Run("server b-user-action sfsId=3 data=2c");
        // Nothing in the hand beats carol's 2c, so it returns False.
        Assert.Contains("returned False", Run("click SAMCardController.SuggestCards"));
    }
}
