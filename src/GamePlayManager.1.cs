using UnityEngine;
using System.Collections.Generic;

public partial class GamePlayManager : MonoBehaviour
{
	/// <summary>
	/// Touch hits for TouchDetection: firstRayInfo is the hit while the finger is down or moving,
	/// secondRayInfo the hit where it is lifted. Both are filled through Physics.Raycast's out
	/// parameter.
	/// </summary>
	private RaycastHit firstRayInfo;
	private RaycastHit secondRayInfo;

	/// <summary>
	/// Avatar sprites ColorCheck builds from GameManager.originalTexture, one per name pool (1–4)
	/// for each seat: mainTexture to mainTexture4 for CPU_1, mainTexture2_1 to 2_4 for CPU_2 and
	/// mainTexture3_1 to 3_4 for CPU_3. Online profiles (pool 5) load their own image instead.
	/// </summary>
	private Sprite mainTexture;
	private Sprite mainTexture2;
	private Sprite mainTexture3;
	private Sprite mainTexture4;
	private Sprite mainTexture2_1;
	private Sprite mainTexture2_2;
	private Sprite mainTexture2_3;
	private Sprite mainTexture2_4;
	private Sprite mainTexture3_1;
	private Sprite mainTexture3_2;
	private Sprite mainTexture3_3;
	private Sprite mainTexture3_4;

	/// <summary>
	/// Builds a fresh 52-card deck_List: rank 1 to 13 in x and suit 1 to 4 in y, rank by rank,
	/// in the same order DrawCardsSimulation builds its deck. DrawCards deals from it.
	/// </summary>
	void DeckGeneration()
	{
		deck_List = new List<Vector2>();
		for(int i=1;i<14;i++)
		{
			for(int j=1;j<5;j++)
			{
				deck_List.Add(new Vector2(i,j));
			}
		}
	}

	/// <summary>
	/// Runs last in ColorCheck. Nothing in the table set-up ties the pace to the level or to the
	/// difficulty (difficulty is only set later, in DrawCards), so every match starts at 0.001f,
	/// the value the comment on gameSpeed names as the original pace.
	/// </summary>
	void SetSpeed()
	{
		gameSpeed = 0.001f;
	}

	/// <summary>
	/// Re-lays the player's remaining hand after a play, as DrawCards' sort block does: cards by
	/// rank then suit, each paired with its transform through z == localPosition.x, restacked
	/// from -6 one unit apart, z rewritten to the new position, sorting orders renewed, and every
	/// collider but the last narrowed to the card's exposed strip. own_DeckTransform_List comes
	/// back in the same order as own_Deck_List.
	/// </summary>
	void SortPlayerCards()
	{
		List<Transform> temp_DeckTransform_List_Remove = new List<Transform>(own_DeckTransform_List);
		List<Transform> temp_DeckTransform_List_Add = new List<Transform>();
		own_Deck_List.Sort(delegate(Vector3 a, Vector3 b)
		{
			if(a.x != b.x)
			{
				return a.x.CompareTo(b.x);
			}
			return a.y.CompareTo(b.y);
		});
		for(int i=0;i<own_Deck_List.Count;i++)
		{
			foreach(Transform child in temp_DeckTransform_List_Remove)
			{
				if(child.localPosition.x == own_Deck_List[i].z)
				{
					child.localPosition = new Vector3(-6+i*1,child.localPosition.y,(float)(i*-1));
					child.FindChild("Card").GetComponent<tk2dSprite>().SortingOrder = i*2;
					int order = child.FindChild("Card").GetComponent<tk2dSprite>().SortingOrder;
					foreach(Transform sprite in child.FindChild("Card"))
					{
						string nameString = sprite.name;
						switch(nameString)
						{
							case "Suit_A":
								sprite.GetComponent<tk2dSprite>().SortingOrder = order + 1;
								break;
							default:
								sprite.GetComponent<tk2dSprite>().SortingOrder = order + 2;
								break;
						}
					}
					own_Deck_List[i] = new Vector3(own_Deck_List[i].x,own_Deck_List[i].y,-6+i*1);
					temp_DeckTransform_List_Add.Add(child);
					temp_DeckTransform_List_Remove.Remove(child);
					break;
				}
			}
		}
		own_DeckTransform_List = temp_DeckTransform_List_Add;
		for(int i=0;i<own_DeckTransform_List.Count;i++)
		{
			if(i < own_DeckTransform_List.Count-1)
			{
				own_DeckTransform_List[i].Find("Card").GetComponent<BoxCollider>().size = new Vector3(1.0f,3.5f,1.0f);
				own_DeckTransform_List[i].Find("Card").GetComponent<BoxCollider>().center = new Vector3(-0.7f,0,0);
			}
			else
			{
				own_DeckTransform_List[i].Find("Card").GetComponent<BoxCollider>().size = new Vector3(2.45f,3.5f,1.0f);
				own_DeckTransform_List[i].Find("Card").GetComponent<BoxCollider>().center = new Vector3(0.0f,0,0);
			}
		}
	}

	/// <summary>
	/// Shows a seat's one-card-left marker (lastOne_Player, lastOne_Cpu_1 … 3). DrawCards and
	/// ClosingGame hide the markers again with SetActive(false).
	/// </summary>
	void LastOneCheck(GameObject lastOne)
	{
		if(!lastOne.activeSelf)
		{
			lastOne.SetActive(true);
		}
	}

	/// <summary>
	/// After a simulated play AISimulation leaves the hand in descending order, which its next
	/// turn relies on, so the order is kept and only z is re-keyed: each card gets the slot it
	/// takes when the hand is laid out low to high (rank, then suit) in MonteCarloMethod's layout
	/// for its side. Left (sim_Cpu_1) is -18.66 + slot * 0.17.
	/// </summary>
	void Sort_Sim_CPU_1_Cards()
	{
		for(int i=0;i<sim_Cpu_1_Deck_List.Count;i++)
		{
			int slot = 0;
			for(int j=0;j<sim_Cpu_1_Deck_List.Count;j++)
			{
				if(sim_Cpu_1_Deck_List[j].x < sim_Cpu_1_Deck_List[i].x || (sim_Cpu_1_Deck_List[j].x == sim_Cpu_1_Deck_List[i].x && sim_Cpu_1_Deck_List[j].y < sim_Cpu_1_Deck_List[i].y))
				{
					slot++;
				}
			}
			sim_Cpu_1_Deck_List[i] = new Vector3(sim_Cpu_1_Deck_List[i].x,sim_Cpu_1_Deck_List[i].y,-18.66f + (slot * 0.17f));
		}
	}

	/// <summary>
	/// As Sort_Sim_CPU_1_Cards, for Top (sim_Cpu_2): -5.44 + slot * 0.17.
	/// </summary>
	void Sort_Sim_CPU_2_Cards()
	{
		for(int i=0;i<sim_Cpu_2_Deck_List.Count;i++)
		{
			int slot = 0;
			for(int j=0;j<sim_Cpu_2_Deck_List.Count;j++)
			{
				if(sim_Cpu_2_Deck_List[j].x < sim_Cpu_2_Deck_List[i].x || (sim_Cpu_2_Deck_List[j].x == sim_Cpu_2_Deck_List[i].x && sim_Cpu_2_Deck_List[j].y < sim_Cpu_2_Deck_List[i].y))
				{
					slot++;
				}
			}
			sim_Cpu_2_Deck_List[i] = new Vector3(sim_Cpu_2_Deck_List[i].x,sim_Cpu_2_Deck_List[i].y,-5.44f + (slot * 0.17f));
		}
	}

	/// <summary>
	/// As Sort_Sim_CPU_1_Cards, for Right (sim_Cpu_3): 16.56 + slot * 0.17.
	/// </summary>
	void Sort_Sim_CPU_3_Cards()
	{
		for(int i=0;i<sim_Cpu_3_Deck_List.Count;i++)
		{
			int slot = 0;
			for(int j=0;j<sim_Cpu_3_Deck_List.Count;j++)
			{
				if(sim_Cpu_3_Deck_List[j].x < sim_Cpu_3_Deck_List[i].x || (sim_Cpu_3_Deck_List[j].x == sim_Cpu_3_Deck_List[i].x && sim_Cpu_3_Deck_List[j].y < sim_Cpu_3_Deck_List[i].y))
				{
					slot++;
				}
			}
			sim_Cpu_3_Deck_List[i] = new Vector3(sim_Cpu_3_Deck_List[i].x,sim_Cpu_3_Deck_List[i].y,16.56f + (slot * 0.17f));
		}
	}

	/// <summary>
	/// As Sort_Sim_CPU_1_Cards, for Bottom (sim_Cpu_4, the player's seat): -4.52 + slot * 0.7.
	/// </summary>
	void Sort_Sim_CPU_4_Cards()
	{
		for(int i=0;i<sim_Cpu_4_Deck_List.Count;i++)
		{
			int slot = 0;
			for(int j=0;j<sim_Cpu_4_Deck_List.Count;j++)
			{
				if(sim_Cpu_4_Deck_List[j].x < sim_Cpu_4_Deck_List[i].x || (sim_Cpu_4_Deck_List[j].x == sim_Cpu_4_Deck_List[i].x && sim_Cpu_4_Deck_List[j].y < sim_Cpu_4_Deck_List[i].y))
				{
					slot++;
				}
			}
			sim_Cpu_4_Deck_List[i] = new Vector3(sim_Cpu_4_Deck_List[i].x,sim_Cpu_4_Deck_List[i].y,-4.52f + (slot * 0.7f));
		}
	}
}
