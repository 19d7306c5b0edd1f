/*
 * Turns the curry-rice game's current level and buyer count into one customer's order through a
 * two-level switch. The outer switch picks a band of levels, the inner one picks a row by
 * coreGame.numBerBuyers, and every row sets all four public fields together. The manager is found
 * once in Start and read again on each PatternOne call, so Start must run first and the order
 * follows the values at the moment of the call. Nothing carries over from one call to the next.
 */
using UnityEngine;

/// <summary>
/// The order table of the curry-rice shop. PatternOne looks up coreGame.level and
/// coreGame.numBerBuyers and writes noFood, noTwoCrry, noEgg and order (1 plate, 2 chili sauce,
/// 3 fish). A level orders only what it has unlocked: eggs from 5 (omelets from 10 through
/// eggType), sauce from 13 and fish from 22. noTwoCrry and noEgg never pass the number of plates.
/// </summary>
public class PatternOderCurryRice : MonoBehaviour {

	/// <summary>
	/// Read on every PatternOne call, so a change to level or numBerBuyers between calls changes
	/// the next order.
	/// </summary>
	private CoreGameManagerCurryRice coreGame;

	/// <summary>
	/// Always equal to order.Length after PatternOne, because each row sizes the array by it.
	/// </summary>
	public int noFood;
	public int noTwoCrry;
	public int noEgg;
	/// <summary>
	/// A new array on every call, so an array taken earlier keeps its old codes; each row lists its
	/// codes in ascending order, plates before sauce before fish.
	/// </summary>
	public int[] order;

	void Start ()
	{
		// Until this runs, coreGame is null and PatternOne throws NullReferenceException; if no
		// object is named CounterCoreGame, Find gives null and this line throws instead.
		coreGame = GameObject.Find ("CounterCoreGame").GetComponent<CoreGameManagerCurryRice> ();
	}

	public void PatternOne()
	{
		// The default section comes first but matches only levels that no case names, such as 0, 1
		// or anything above 35, and all of these get one plain plate.
		switch (coreGame.level) {
			//LEVEL1-------------------------------------------------------------------------
		default:
			// At level 1 every buyer count takes this row.
			switch (coreGame.numBerBuyers) {
			default: 	noFood = 1; noTwoCrry = 0; noEgg = 0;
				order = new int[noFood];order[0] = 1;
				break;
			}
			break;
			//LEVEL2-------------------------------------------------------------------------
		case 2:
			{
				// Only buyers 3, 6 and 8 set noTwoCrry; all others get a single plain plate.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noTwoCrry = 0; noEgg = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 3:
				case 6:
				case 8: 	noFood = 1; noTwoCrry = 1; noEgg = 0;
					order = new int[noFood];order[0] = 1;
					break;
				}
			}
			break;
			//LEVEL3-4-----------------------------------------------------------------------
		case 3:
		case 4:
			{
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noTwoCrry = 0; noEgg = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 2:
				case 5:
				case 9: 	noFood = 1; noTwoCrry = 1; noEgg = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 4:
				case 7:
				case 10: 	noFood = 2; noTwoCrry = 0; noEgg = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 11: 	noFood = 2; noTwoCrry = 1; noEgg = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				}
			}
			break;
			//LEVEL5-9: fried egg-----------------------------------------------------------
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
			{
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noTwoCrry = 0; noEgg = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 1:
				case 7:
				case 14: 	noFood = 1; noTwoCrry = 0; noEgg = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 3:
				case 8:
				case 13: 	noFood = 1; noTwoCrry = 1; noEgg = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 4:
				case 10:
				case 15: 	noFood = 2; noTwoCrry = 0; noEgg = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 6:
				case 12:
				case 17: 	noFood = 2; noTwoCrry = 1; noEgg = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				}
			}
			break;
			//LEVEL10-12: omelet------------------------------------------------------------
		case 10:
		case 11:
		case 12:
			{
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noTwoCrry = 0; noEgg = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 2:
				case 7:
				case 11:
				case 16: 	noFood = 2; noTwoCrry = 1; noEgg = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 4:
				case 9:
				case 14:
				case 19: 	noFood = 2; noTwoCrry = 0; noEgg = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 5:
				case 12:
				case 18: 	noFood = 1; noTwoCrry = 1; noEgg = 1;
					order = new int[noFood];order[0] = 1;
					break;
				// The only row in levels 10 to 12 with three plates.
				case 20: 	noFood = 3; noTwoCrry = 1; noEgg = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				}
			}
			break;
			//LEVEL13-21: chili sauce-------------------------------------------------------
		case 13:
		case 14:
		case 15:
		case 16:
		case 17:
		case 18:
		case 19:
		case 20:
		case 21:
			{
				switch (coreGame.numBerBuyers) {
				// Buyers not listed, such as 2, 4 or 25, order a plate and a sauce with one egg;
				// buyers 1, 5, 11, 17 and 23 order sauce alone.
				default: 	noFood = 2; noTwoCrry = 0; noEgg = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 1:
				case 5:
				case 11:
				case 17:
				case 23: 	noFood = 1; noTwoCrry = 0; noEgg = 0;
					order = new int[noFood];order[0] = 2;
					break;
				case 10:
				case 19: 	noFood = 1; noTwoCrry = 0; noEgg = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 3:
				case 9:
				case 15:
				case 21: 	noFood = 3; noTwoCrry = 1; noEgg = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 6:
				case 12:
				case 18:
				case 24: 	noFood = 2; noTwoCrry = 2; noEgg = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 8:
				case 14:
				case 20: 	noFood = 3; noTwoCrry = 1; noEgg = 1;
					// Example: level 13, buyer 8 gives noFood 3, order {1, 2, 2}, noTwoCrry 1 and
					// noEgg 1.
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				}
			}
			break;
			//LEVEL22-35: fried fish--------------------------------------------------------
		case 22:
		case 23:
		case 24:
		case 25:
		case 26:
		case 27:
		case 28:
		case 29:
		case 30:
		case 31:
		case 32:
		case 33:
		case 34:
		case 35:
			{
				// For buyers 1 to 37 the rows repeat every 7 buyers: buyer 10 acts like buyer 3,
				// which falls to default with {1, 3}. Buyers 0 and 38 or more always fall to
				// default.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 2; noTwoCrry = 0; noEgg = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 1:
				case 8:
				case 15:
				case 22:
				case 29:
				case 36: 	noFood = 1; noTwoCrry = 0; noEgg = 0;
					order = new int[noFood];order[0] = 3;
					break;
				case 2:
				case 9:
				case 16:
				case 23:
				case 30:
				case 37: 	noFood = 3; noTwoCrry = 1; noEgg = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 4:
				case 11:
				case 18:
				case 25:
				case 32: 	noFood = 3; noTwoCrry = 1; noEgg = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3;
					break;
				case 5:
				case 12:
				case 19:
				case 26:
				case 33: 	noFood = 2; noTwoCrry = 2; noEgg = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 6:
				case 13:
				case 20:
				case 27:
				// The largest order in the table: four items, one of each code plus a second
				// plate.
				case 34: 	noFood = 4; noTwoCrry = 1; noEgg = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 3;
					break;
				case 7:
				case 14:
				case 21:
				case 28:
				case 35: 	noFood = 2; noTwoCrry = 0; noEgg = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				}
			}
			break;
		}
	}
}
