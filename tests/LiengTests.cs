/*
 * Drives a Lieng table through the scripted host and checks the lines that "show" prints for each
 * on-screen element. OpenTable seats three users around this client and opens the scene, and Deal
 * then starts a hand. Deal relies on the seats and the "me 1" identity that OpenTable sets up, so
 * every test that deals calls OpenTable first. After that, server messages and button clicks move
 * the hand along: calls, raises, folds, the end of the game, players leaving and resuming.
 */
using System.Linq;
using Xunit;

public class LiengTests : HostTest
{
    /// <summary>
    /// This client sits at seat 2 of 7, so seat 3 is its local seat 1 and seat 0 its local seat 5;
    /// dave has no seat.
    /// </summary>
    private string OpenTable(string room = "room actor=2 remainTime=5000 dealer=3 potChip=600")
    {
        // Local seat is (position - 2 + 7) % 7, so bob at position 3 maps to Seat1 and carol at
        // position 0 maps to Seat5. In the default room, actor=2 puts the timer on bob's seat and
        // dealer=3 marks carol's seat.
        return Run("user 1 alice displayname=Alice chip=5000 position=2", "user 2 bob displayname=Bob chip=300 position=3",
            "user 3 carol displayname=Carol chip=1000 position=0", "user 4 dave displayname=Dave chip=800", room, "me 1", "open lieng", "show");
    }

    private string Deal()
    {
        // The dealt cards belong to this client only; every other seat just receives card backs.
        return Run("server s-startGame", "server s-dealCard card=2c-3c-4c", "show");
    }

    [Fact]
    public void OpeningShowsSeatsByLocalPositionDealerPotAndTheActorsTimer()
    {
        string output = OpenTable();
        // Pins the deck container at 30 remaining children after the table opens.
        Assert.Equal(36, host.Find<Lieng.LiengCardController>().deckContainerScript.transform.childCount + 6);
        // Bob is the actor, so this client's check button is dimmed to 0.2 and disabled.
        Assert.Contains("/lieng/CheckButton: sprite=CheckButton alpha=0.2, button disabled", output);
        Assert.Contains("/lieng/Seat0/UserName: text=\"Alice\"", output);
        Assert.Contains("/lieng/Seat1/UserChip: text=\"300\"", output);
        // remainTime=5000 is shown as "5", i.e. milliseconds rendered as whole seconds.
        Assert.Contains("/lieng/Seat1/Timer: text=\"5\"", output);
        Assert.Contains("/lieng/Seat5/Dealer: sprite=dealer", output);
        Assert.Contains("/lieng/Cards5: cards=back back back", output);
        Assert.Contains("/lieng/Pot/ChipValueLabel: text=\"600\"", output);
        Assert.Contains("/lieng/TableInfo: text=\"Bet: 100 chips\"", output);
        Assert.DoesNotContain("text=\"Dave\"", output);
        // Cards given to "me" only appear once the scene repaints, and they show face up at local
        // seat 0.
        Assert.Contains("/lieng/Cards0: cards=as kd qh", Run("me 1 card=as-kd-qh", "click LiengGameScene.RepaintScene again", "show"));
    }

    [Fact]
    public void AViewerActorGetsNoTimer()
    {
        // User 4 has no position and therefore no seat, so no seat shows a timer while it acts.
        Assert.DoesNotContain("Timer", OpenTable("room actor=4 remainTime=5000"));
    }

    [Fact]
    public void DealGivesThisClientItsCardsFaceUpAndOthersBacksAndTheAnteFillsThePot()
    {
        OpenTable();
        string output = Deal();
        Assert.Contains("/lieng/Cards0: cards=2c 3c 4c", output);
        Assert.Contains("/lieng/Cards1: cards=back back back", output);
        // The pot stays at 600 through the deal and rises to 900 only after s-raise-time.
        Assert.Contains("/lieng/Pot/ChipValueLabel: text=\"900\"", Run("server s-raise-time", "show"));
    }

    [Fact]
    public void OnThisClientsTurnTheButtonsCallCheckRaiseAndFold()
    {
        OpenTable();
        Deal();
        // Bob raises 200 and nextSfsId=1 hands the turn to this client with nothing bet yet, which
        // enables its buttons.
        string output = Run("server s-raise sfsId=2 raiseChip=200 previousBetChip=200 nextSfsId=1 betChip=0", "show");
        Assert.Contains("/lieng/Seat1/Tooltip: text=\"Raise 200\"", output);
        Assert.Contains("/lieng/Chips1/ChipValueLabel: text=\"200\"", output);
        Assert.Contains("/lieng/CheckButton/Label: text=\"Call 200\"", output);
        Assert.Contains("/lieng/FoldButton: sprite=FoldButton, button enabled", output);
        // Calling sends c-raise carrying the amount to call, not a separate call request.
        Assert.Contains("[server] ExtensionRequest c-raise {chip: 200}", Run("click LiengGameScene.OnClickCheckButton"));
        Assert.Contains("/lieng/Seat0/Tooltip: text=\"Call 200\"", Run("server s-raise sfsId=1 raiseChip=200 nextSfsId=3", "show"));

        // With nothing left to call, the same button reads "Check" and sends c-check.
        Assert.Contains("/lieng/CheckButton/Label: text=\"Check\"", Run("server s-check sfsId=3 nextSfsId=1", "show"));
        Assert.Contains("[server] ExtensionRequest c-check {}", Run("click LiengGameScene.OnClickCheckButton"));
        // The first raise click only opens the slider.
        Run("server s-check sfsId=3 nextSfsId=1", "click LiengGameScene.OnClickRaiseButton");
        // Clicking again with the slider left at zero sends c-check instead of a raise.
        Assert.Contains("[server] ExtensionRequest c-check {}", Run("click LiengGameScene.OnClickRaiseButton"));
        Run("server s-check sfsId=3 nextSfsId=1", "click LiengGameScene.OnClickRaiseButton", "type LiengGameScene.raiseUISlider 0.5");
        // A slider value of 0.5 turns alice's 5000 chips into a raise of 2500.
        Assert.Contains("[server] ExtensionRequest c-raise {chip: 2500}", Run("click LiengGameScene.OnClickRaiseButton"));
        Run("server s-check sfsId=3 nextSfsId=1");
        Assert.Contains("[server] ExtensionRequest c-fold {}", Run("click LiengGameScene.OnClickFoldButton"));
        // After folding, the action buttons go back to disabled.
        Assert.Contains("button disabled", Run("show"));
    }

    [Fact]
    public void ABetOfTheWholeStackTurnsRaiseIntoAllIn()
    {
        OpenTable();
        Deal();
        // Bob's 6000 bet exceeds alice's 5000 chips, so raise becomes "All in" and check is dimmed
        // to 0.5 and disabled.
        string output = Run("server s-raise sfsId=2 raiseChip=6000 previousBetChip=6000 nextSfsId=1 betChip=0", "show");
        Assert.Contains("/lieng/RaiseButton/Label: text=\"All in\"", output);
        Assert.Contains("/lieng/CheckButton: sprite=CheckButton alpha=0.5, button disabled", output);
        // All in sends the whole 5000 stack as a c-raise.
        Assert.Contains("[server] ExtensionRequest c-raise {chip: 5000}", Run("click LiengGameScene.OnClickRaiseButton"));
        Assert.Contains("/lieng/Seat0/Tooltip: text=\"All in\"", Run("server s-raise sfsId=1 raiseChip=5000 nextSfsId=3", "show"));
    }

    [Fact]
    public void FoldDimsThatSeatAndFlipTurnsThisClientsCards()
    {
        OpenTable();
        Deal();
        string output = Run("server s-fold sfsId=2 nextSfsId=3", "click LiengGameScene.OnClickFlipCardButton", "show");
        // Bob's folded seat keeps its backs, each marked with "~".
        Assert.Contains("/lieng/Cards1: cards=back~ back~ back~", output);
        // Flip turns this client's own cards face down, and a second flip shows them again.
        Assert.Contains("/lieng/Cards0: cards=back back back", output);
        // nextSfsId=3 passes the turn to carol, so the timer moves to Seat5.
        Assert.Contains("/lieng/Seat5/Timer", output);
        Assert.Contains("/lieng/Cards0: cards=2c 3c 4c", Run("click LiengGameScene.OnClickFlipCardButton", "show"));
        Lieng.LiengCardController cards = host.Find<Lieng.LiengCardController>();
        // A back pulled from the deck into bob's container is added first and carries no fold
        // mark.
        cards.GetBackCardFromDeck((Lieng.UILiengGrid)cards.GetCardContainer(1));
        Assert.Contains("/lieng/Cards1: cards=back back~ back~", Run("show"));
    }

    [Fact]
    public void EndOfGameShowsHandsAndResultsMovesThePotAndClearsTheTable()
    {
        OpenTable();
        Deal();
        // The ids, cards and chips lists line up by index: id 2 (bob) gets as-ad-ah and +900, id 3
        // (carol) gets -300.
        string output = Run("server s-fold sfsId=2 nextSfsId=3", "server s-endGame ids=1,2,3 cards=2c-3c-4c,as-ad-ah,5d-6d-7d chips=-300,900,-300 instantWin=1", "show");
        Assert.Contains("/lieng/Cards1: cards=as ad ah", output);
        Assert.Contains("/lieng/Seat1/FlyText: text=\"+900\"", output);
        Assert.Contains("/lieng/Seat5/FlyText: text=\"-300\"", output);
        // With no s-raise-time in this test, the pot is still 600; it moves into bob's Chips1 and
        // the pot label goes away.
        Assert.Contains("/lieng/Chips1/ChipValueLabel: text=\"600\"", output);
        Assert.DoesNotContain("/lieng/Pot/ChipValueLabel", output);
        Assert.Contains("/lieng/InstantWin: sprite=instant_win", output);
        // Five seconds after the end, cards, the instant-win mark and chip stacks are all cleared.
        output = Run("wait 5", "show");
        Assert.Contains("/lieng/Cards1: cards=\n", output);
        Assert.DoesNotContain("InstantWin", output);
        Assert.DoesNotContain("Chips1", output);
    }

    [Fact]
    public void ALeavingUserLosesItsCardsAndWithFewerThanTwoUsersEverySeatIsCleared()
    {
        OpenTable();
        Deal();
        // Bob's cards are emptied when he leaves, while carol's backs stay.
        string output = Run("leave 2", "server s-leave-room sfsId=2 position=3", "show");
        Assert.Contains("/lieng/Cards1: cards=\n", output);
        Assert.Contains("/lieng/Cards5: cards=back back back", output);
        Assert.DoesNotContain("text=\"Bob\"", output);
        // Once carol and dave have left, only this client remains, so even its own cards are
        // cleared.
        output = Run("leave 3", "leave 4", "server s-leave-room sfsId=3 position=0", "show");
        Assert.Contains("/lieng/Cards0: cards=\n", output);
    }

    [Fact]
    public void ResumeClearsTooltipsAndRankImagesAndRepaintsAvatars()
    {
        OpenTable();
        // Carol's check leaves a tooltip, ShowImageRank puts a rank on Seat1, and bob's display
        // name changes without a repaint.
        Run("server s-check sfsId=3 nextSfsId=2", "click LiengAvatarController.ShowImageRank 1 endgame/1", "user 2 bob displayname=Bobby chip=300 position=3");
        // Calling OnApplicationPause(false) models a resume: it removes tooltips and ranks and
        // repaints names from the current user data.
        string output = Run("click LiengGameScene.OnApplicationPause false", "show");
        Assert.DoesNotContain("Tooltip", output);
        Assert.DoesNotContain("Rank", output);
        Assert.Contains("/lieng/Seat1/UserName: text=\"Bobby\"", output);
    }

    [Fact]
    public void TheLogIsSentOnlyWhileLogToServerIsSet()
    {
        OpenTable();
        // Only after Config.logToServer is set does SendLogRequest send anything, and the text
        // goes out prefixed by a run of "=".
        Assert.DoesNotContain("[server]", Run("click LiengGameScene.SendLogRequest x"));
        Assert.Contains("[server] ExtensionRequest b-log-server {log: ==========================x}", Run("type Config.logToServer true", "click LiengGameScene.SendLogRequest x"));
    }
}
