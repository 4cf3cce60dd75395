/*
 * Keeps one face of a card visible. Init stores the front and back transforms and, optionally, the
 * card. In live network games that are not replays, opponent (Camp2) cards stay face down unless
 * showFontSide or showAllCard is set. Otherwise the side that is nearer in z is shown. The last
 * applied face is cached, so objects are switched only when the face changes.
 */
using UnityEngine;

public class ChangeCardFrontSide : MonoBehaviour
{
    private enum CardFace
    {
        eNone = 0,
        eFrontSide,
        eBackSide
    }

    private Transform frontSideTransform;
    private Transform backSideTransform;

    private CardObject cardObject;
    /// <summary>
    /// Starts as eNone, so the first Update always applies a face.
    /// </summary>
    private CardFace cardFace;

    /// <summary>
    /// When set, lets an opponent card show its face in a live network game.
    /// </summary>
    public bool showFontSide;

    public void Init(GameObject cardFrontSide, GameObject cardBackSide, CardObject cardObject = null)
    {
        this.cardObject = cardObject;
        frontSideTransform = cardFrontSide.transform;
        backSideTransform = cardBackSide.transform;
    }

    public void DeInit()
    {

    }

    public void Update()
    {
        // Does nothing until Init has supplied both transforms.
        if (frontSideTransform == null || backSideTransform == null)
            return;

        // Hidden-card rule: network game, not a replay, a card with a spell that belongs to Camp2,
        // and neither showFontSide nor showAllCard set.
        if (StaticVariable.isNet && !StaticVariable.isReplay && cardObject != null && cardObject.spellObject != null &&
            cardObject.userCamp.camp == eCamp.Camp2 && !showFontSide && !StaticVariable.showAllCard)
        {
            if (cardFace != CardFace.eBackSide)
            {
                ExObject.SetActive(frontSideTransform.gameObject, false);
                ExObject.SetActive(backSideTransform.gameObject, true);
                cardFace = CardFace.eBackSide;
            }
        }
        else
        { 
            Vector3 fPos = frontSideTransform.position;

            // A front face with a larger z than the back means the card is turned away, so the
            // back is shown. For example, front z = 0.1 and back z = 0 shows the back.
            if (fPos.z > backSideTransform.position.z)
            {
                if (cardFace != CardFace.eBackSide)
                {
                    ExObject.SetActive(frontSideTransform.gameObject, false);
                    ExObject.SetActive(backSideTransform.gameObject, true);
                    cardFace = CardFace.eBackSide;
                }
            }
            else
            {
                if (cardFace != CardFace.eFrontSide)
                {
                    ExObject.SetActive(frontSideTransform.gameObject, true);
                    ExObject.SetActive(backSideTransform.gameObject, false);
                    cardFace = CardFace.eFrontSide;
                }
            }
        }
    }
}
