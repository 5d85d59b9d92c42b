/*
 * Ends a Lieng game. It marks the game over, stops the timer, disables the buttons and gathers
 * every seat's chips into the pot. Then, for each id, it reads the same index of cards and chips,
 * opens that seat's cards and shows its net chips below the avatar.
 */
using Sfs2X.Core;
using Sfs2X.Entities.Data;

namespace Lieng
{
    /// <summary>
    /// s-endGame {ids, cards, chips, instantWin}: every player's hand and chips won or lost, in the
    /// order of ids; the pot goes to the first winner, and instantWin 1 plays the instant win.
    /// </summary>
    public class LiengEndGameResponse
    {
        public static void RunMessage(BaseEvent evt, LiengGameScene scene)
        {
            ISFSObject data = (ISFSObject)evt.Params["params"];
            int[] ids = data.GetIntArray("ids");
            string[] cards = data.GetUtfStringArray("cards");
            int[] chips = data.GetIntArray("chips");
            LiengCardController cardController = (LiengCardController)scene.CardController;
            LiengChipController chipController = (LiengChipController)scene.ChipController;
            scene.isPlay = false;
            scene.AvatarController.StopThinking("OnEndGame");
            scene.EnableFunctionButton(false);
            chipController.MoveAllChipToPot();
            // Only the first id with positive chips receives the pot. For ids {7, 9} with chips
            // {-100, 200}, the pot goes to the seat of 9.
            bool isPotMoved = false;
            for (int i = 0; i < ids.Length; i++)
            {
                int localPosition = LiengUserUtils.GetLocalPosition(LiengRoomUtils.GetUser(ids[i]));
                // A position of -1 is skipped, so that player's cards and chips are shown nowhere.
                if (localPosition > -1)
                {
                    cardController.SetOpenCards(localPosition, cards[i].Split('-'));
                    ((LiengAvatarController)scene.AvatarController).ShowTextBelow(localPosition, (chips[i] > 0 ? "+" : string.Empty) + Joker2XUtils.FormatChip(chips[i]));
                    if (chips[i] > 0 && !isPotMoved)
                    {
                        // The winner's stack is activated first, since it may be hidden, then it
                        // takes the pot's chips and value.
                        chipController.SetActive(localPosition, true);
                        chipController.potChipContainerScipts.MoveAllChipTo(chipController.GetContainer(localPosition));
                        isPotMoved = true;
                    }
                }
            }
            if (data.GetInt("instantWin") == 1)
            {
                ((LiengParticleController)scene.ParticleController).PlayInstantWin();
            }
        }
    }
}
