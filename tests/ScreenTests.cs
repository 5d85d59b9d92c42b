/*
 * Covers the transfer, ranking and topup screens. OpenTransferWith creates numbered users and
 * opens the transfer screen. Tests then type a name filter, press find, and check the listed rows.
 * Next they enter an amount and check the confirmation dialog, where the Yes and No answers decide
 * whether bp-shareChip is sent. The last two tests fill single ranking and topup rows directly.
 */
using System.Linq;
using Xunit;

public class ScreenTests : HostTest
{
    private string OpenTransferWith(int users)
    {
        string[] setup = Enumerable.Range(1, users).Select(i => "user " + i + " p" + i + " displayname=Player" + i + " avatar=http://a/" + i).ToArray();
        return Run(setup.Concat(new[] { "me 1", "open transfer" }).ToArray());
    }

    [Fact]
    public void FindListsMatchingUsersAndOkSendsTheRoundedTransferOnYes()
    {
        OpenTransferWith(3);
        // "er2" matches only Player2 by substring, and the search leaves the overlay hidden.
        string output = Run("type Transfer._name er2", "click Transfer.onClickFind", "show");
        Assert.Contains("/transfer/Transfer/Scroll/0/Name: text=\"Player2\"", output);
        Assert.Contains("/transfer/Transfer/Scroll/0/Avatar: texture=http://a/2", output);
        Assert.DoesNotContain("Player3", output);
        Assert.False(Context.Waiting.gameObject.activeSelf);

        // 1251 is offered as 1300 in the dialog, and nothing is sent before Yes.
        output = Run("type TransferItem._chipInput 1251", "click TransferItem.onclickOk", "show");
        Assert.Contains("text=\"Send 1300 chips to Player2?\"", output);
        Assert.DoesNotContain("[server]", output);
        // The request carries the login name p2, not the display name.
        Assert.Contains("[server] ExtensionRequest bp-shareChip {data: 1300, name: p2}", Run("click Messenger.OnClickYes"));
    }

    [Fact]
    public void FindListsAtMostFifteenAndNoMatchListsNothing()
    {
        // All 17 names match, but only rows 0 to 14 are listed.
        OpenTransferWith(17);
        string output = Run("type Transfer._name Player", "click Transfer.onClickFind", "show");
        Assert.Contains("/Scroll/14/Name", output);
        Assert.DoesNotContain("/Scroll/15/", output);
        output = Run("type Transfer._name Nobody", "click Transfer.onClickFind", "show");
        Assert.DoesNotContain("/Scroll/", output);
        Assert.False(Context.Waiting.gameObject.activeSelf);
    }

    [Theory]
    [InlineData("1249", "1200")]
    [InlineData("1250", "1250")]
    [InlineData("100", "100")]
    [InlineData("", "0")]
    [InlineData("99999999999", "0")]
    public void TransferAmountIsRoundedToTheNearestHundredAndNoSendsNothing(string typed, string sent)
    {
        OpenTransferWith(2);
        Run("type Transfer._name Player2", "click Transfer.onClickFind", "type TransferItem._chipInput " + typed, "click TransferItem.onclickOk");
        Assert.Contains("Send " + sent + " chips", Run("show"));
        Assert.DoesNotContain("[server]", Run("click Messenger.OnClickNo"));
    }

    [Fact]
    public void RankingRowShowsRankNameChipsOrLevelAndAvatar()
    {
        Run("open ranking");
        // The order number is padded to two digits ("07"), and the 20-letter name is cut to 18
        // letters plus "...". With the trailing 1, chips show with separators next to the dola
        // sprite.
        string output = Run("click RankingItem.AddInfo 7 displayname=ABCDEFGHIJKLMNOPQRST chip=1234567 avatar=http://a/1 level=9 1", "show");
        Assert.Contains("OrderNumber: text=\"07\"", output);
        Assert.Contains("Name: text=\"ABCDEFGHIJKLMNOPQR...\"", output);
        Assert.Contains("Chip: text=\"1,234,567\"", output);
        Assert.Contains("Dola: sprite=dola", output);
        Assert.Contains("Avatar: texture=http://a/1", output);
        // With the trailing 2, the level (9) is shown in the chip label and the dola sprite is
        // left out.
        output = Run("click RankingItem.AddInfo 12 displayname=Al chip=5 avatar=x level=9 2", "show");
        Assert.Contains("OrderNumber: text=\"12\"", output);
        Assert.Contains("Chip: text=\"9\"", output);
        Assert.DoesNotContain("Dola", output);
    }

    [Fact]
    public void TopupInfoShowsTheTextAsItIs()
    {
        Run("open topup");
        Assert.Contains("InfoLabel: text=\"50%\"", Run("click TopupCardInfo.AddInfo 50%", "show"));
    }
}
