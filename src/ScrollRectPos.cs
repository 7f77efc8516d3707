/*
 * Scrolls this scroll rect vertically on start toward a target item, using the item's anchored y
 * and sibling position, scaled by a level-based divisor when the next-mission flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollRectPos : MonoBehaviour 
{
	private ScrollRect scroll;
	private RectTransform scrollTransform;

	void Start ()
	{
		scroll = GetComponent<ScrollRect>();
		scrollTransform = GetComponent<RectTransform>();
		CenterToItem(GetComponent<RectTransform>());
		
		
	}//end of start
	
	public void CenterToItem(RectTransform obj)
	{
		float value = scrollTransform.anchorMin.y - obj.anchoredPosition.y;
		
		value += (float)obj.transform.GetSiblingIndex() / scroll.content.transform.childCount;
		
		// Levels other than 2 to 6 leave value undivided.
		if(GamePlayManager.isNextMission)
		{
			if (MenuController.CurrentLevel == 2)
			{
				value/=230f;
			}
			else if (MenuController.CurrentLevel == 3)
			{
				value/=100f;
			}
			else if (MenuController.CurrentLevel == 4)
			{
				value/=62.50f;
			}
			else if (MenuController.CurrentLevel == 5)
			{
				value/=46f;
			}
			else if (MenuController.CurrentLevel == 6)
			{
				value/=36.25f;
			}
		}
		else
		{
			value /= 10000;
		}//end of if mission


		// Inverted because a normalized position of 1 is the top, so a value of 0.25 gives 0.75,
		// and results outside 0 to 1 are clamped.
		value = Mathf.Clamp01( 1 - value );
		scroll.verticalNormalizedPosition = value;
	}//end of center to item
	   
}//end of class
