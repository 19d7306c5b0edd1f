/*
 * Chooses a row from a fixed table, keyed first by coreGame.level and then by
 * coreGame.numBerBuyers, and stores it in four public fields. Start looks up the
 * CoreGameManagerIcePop on the same GameObject once. After that, each PatternOne call reads both
 * selectors fresh and writes noFood, noOneIcePop and noTwoIcePop, then assigns a newly allocated
 * order array of length noFood. PatternOne returns nothing, so callers set the selectors on
 * coreGame, call it, and then read the fields; the next call overwrites all four. Example: level 7
 * with numBerBuyers 14 leaves noFood 2, noOneIcePop 1, noTwoIcePop 1 and order {1, 2}.
 */
using UnityEngine;

/// <summary>
/// MonoBehaviour that keeps only the result of the latest PatternOne call, in public fields that
/// the Inspector and any script with a reference can read. It keeps no history and no per-frame
/// logic, because Update is empty. The values change only when something calls PatternOne, and each
/// call replaces all four result fields together, so a reader never sees a mix of two rows once the
/// call has returned.
/// </summary>
public class PatternOderIcePop : MonoBehaviour {

	/// <summary>
	/// Source of the two selectors that PatternOne reads, level and numBerBuyers. The field is
	/// public, so a value can be assigned in the Inspector, but Start overwrites it with the
	/// component found on this same GameObject. PatternOne dereferences it in its first statement.
	/// If it is still null at that point, the access throws a NullReferenceException before any
	/// result field is touched, and the previous results stay in place.
	/// </summary>
	public CoreGameManagerIcePop coreGame;
	/// <summary>
	/// Number of slots in order, as set by the last PatternOne call. Every branch assigns it first
	/// and then uses it as the array size, so order.Length equals noFood right after a call. The
	/// table writes values from 1 to 4 into it, and never 0, so order is never empty after a call.
	/// Before the first call, this field holds whatever the Inspector or the int default gave it.
	/// </summary>
	public int noFood;
	/// <summary>
	/// Written by every branch together with noFood. In each row it equals the number of entries in
	/// order that hold 1. For example, {1, 1, 2} comes with 2 and {2, 3} comes with 0. Nothing
	/// derives one value from the other, so editing an order line leaves this field exactly as it
	/// is written in that row.
	/// </summary>
	public int noOneIcePop;
	/// <summary>
	/// Third result of each row, and the one that order does not show. For coreGame.level 1,
	/// numBerBuyers 4 and the default both produce order {1}; they differ only here, with 1 against
	/// 0. Across the table it ranges from 0 to 4, it is 0 in every row where noOneIcePop is 0, and
	/// it never exceeds noOneIcePop. A caller that needs it must read this field.
	/// </summary>
	public int noTwoIcePop;

	/// <summary>
	/// Codes chosen by the last PatternOne call, one per slot. Entries run from 1 to 4, and each
	/// row lists them in non-decreasing order, for example {1, 1, 2, 3}. PatternOne assigns a new
	/// array on each call instead of writing into the old one. A caller that kept the previous
	/// reference therefore still holds the previous codes, and must read this field again after
	/// every call.
	/// </summary>
	public int[] order;

	/// <summary>
	/// Unity calls Start once, before this component's first Update. It is the only place that
	/// looks up coreGame. A PatternOne call made earlier, such as from another script's Awake, sees
	/// whatever reference the Inspector gave the field, or null if none was assigned.
	/// </summary>
	void Start ()
	{
		// GetComponent searches this GameObject only, not its parents or children. If no
		// CoreGameManagerIcePop is attached, the result is null. That null replaces any reference
		// set in the Inspector, so the next PatternOne call throws on its first line.
		coreGame = GetComponent<CoreGameManagerIcePop> ();
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	  
	/// <summary>
	/// Looks up one table row and stores it in the result fields. The outer switch picks a block by
	/// coreGame.level, and the block's inner switch picks a row by coreGame.numBerBuyers. Each row
	/// sets noFood, noOneIcePop and noTwoIcePop, allocates order with noFood slots and writes every
	/// index. The selectors are read on each call, so the caller must change them on coreGame
	/// before calling. Two calls with the same values build equal but separate arrays.
	/// </summary>
	public void PatternOne()
	{
		// Outer selector on coreGame.level. C# checks every case label before it uses default,
		// wherever default is written. The default block placed first therefore runs only for
		// level values that match none of the labels 1 to 35: 0, negatives and anything above 35.
		// Each block ends in break because C# does not allow falling through from one section into
		// the next.
		switch (coreGame.level) {
			//LEVEL1-------------------------------------------------------------------------
		default:
			// This inner switch has only a default section, so numBerBuyers has no effect here.
			// Any value, whether 0, 5 or 100, produces the same one-slot row. The inner switch
			// exists only so that this block has the same shape as the blocks for the listed
			// levels.
			switch (coreGame.numBerBuyers) {
			// Smallest row in the table: one slot coded 1. noOneIcePop is 1 to count that entry,
			// and noTwoIcePop is 0.
			default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
			// The array is allocated before it is filled, which is what ties order.Length to
			// noFood. order[0] exists because noFood was set to 1 just before. If a size is
			// changed without matching the order[i] writes, a larger size leaves trailing slots at
			// the int default of 0, which no row uses. A smaller size makes the first write past
			// the end throw IndexOutOfRangeException.
			order = new int[noFood];order[0] = 1;

				break;
			}
			break;
	
		//LEVEL2-------------------------------------------------------------------------
		case 1:
			{
				// Block for coreGame.level 1. It writes only one-slot rows, and they differ just
				// in noTwoIcePop. The listed numbers 4, 7, 8, 11 and 13 give noTwoIcePop 1. Every
				// other value reaches the default row with noTwoIcePop 0, including the unlisted
				// 5, 6, 9, 10 and 12, anything above 13, and 0 or negatives.
				switch (coreGame.numBerBuyers) {
				// Labels 1, 2 and 3 share a section with default, so they produce the same row as
				// an unlisted number. C# rejects a label that appears twice in one switch. Moving
				// one of these numbers to the second section therefore means deleting it here.
				case 1: 
				case 2: 
				case 3: 
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				// Second section of this block. It produces the same one-slot order {1} as the
				// default, with noTwoIcePop raised to 1. Worked: numBerBuyers 7 ends the call with
				// noFood 1, noOneIcePop 1, noTwoIcePop 1 and order {1}.
				case 4: 
				case 7: 
				case 8: 
				case 11: 
				case 13:	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; 
					break;
				}
			}
			break;
			//LEVEL3-------------------------------------------------------------------------
		case 2:
			{
				// Block for coreGame.level 2, built like level 1 with a different spread. Numbers
				// 2, 4, 5, 7, 11 and 13 take the noTwoIcePop 1 row. Numbers 1 and 14, which are
				// written as labels on the default section, and all unlisted values get the
				// default row with noTwoIcePop 0.
				switch (coreGame.numBerBuyers) {
				// 1 and 14 are grouped with default, so they return the same row as numbers that
				// no label names, such as 3 or 20. Removing these two labels would not change any
				// result.
				case 1: 
				case 14: 
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				// Worked: numBerBuyers 5 runs this section and leaves noFood 1, noOneIcePop 1,
				// noTwoIcePop 1 and order {1}. numBerBuyers 6 is not listed, so it gets the
				// default row, whose only difference is noTwoIcePop 0.
				case 2: 
				case 4: 
				case 5: 
				case 7: 
				case 11: 
				case 13: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; 
					break;
				}
			}
			break;
			//LEVEL4-------------------------------------------------------------------------
		case 3:
			{
				// Block for coreGame.level 3, the first block that produces two-slot orders.
				// Numbers 4, 10, 12 and 14 give {1} with noTwoIcePop 1. Numbers 6, 7 and 15 give
				// {1, 1}. Numbers 1 to 3 and every unlisted value get the default {1} with
				// noTwoIcePop 0. The highest label is 15.
				switch (coreGame.numBerBuyers) {
				case 1: 
				case 2: 
				case 3: 
				// Default row for this block, reached by 1, 2, 3, 5, 8, 9, 11, 13 and anything
				// above 15.
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 4: 
				case 10: 
				case 12: 
				case 14: 		noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; 
					break;
				// First row in the table with noFood 2. Both slots are coded 1, so noOneIcePop is
				// 2 and noTwoIcePop stays 0. Worked: numBerBuyers 6 allocates new int[2] and sets
				// both elements to 1.
				case 6: 
				case 7: 
				case 15: 		noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					// Both index 0 and index 1 are written. A slot left unwritten would keep the
					// int default of 0, which is not one of the codes 1 to 4 that the table uses.
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				}
			}
			break;
			//LEVEL5-------------------------------------------------------------------------
		case 4:
			{
				// Block for coreGame.level 4, with three sections and no extra labels on default.
				// Numbers 2, 5, 8, 11 and 15 give {1} with noTwoIcePop 1. Numbers 6, 9, 13 and 16
				// give {1, 1}. Every other value, including 1, 3 and anything past 16, gets the
				// default {1} with noTwoIcePop 0.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 2: 
				case 5: 
				case 8: 
				case 11: 
				case 15: 		noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; 
					break;
				// Two-slot row for 6, 9, 13 and 16. Worked: numBerBuyers 16 leaves noFood 2,
				// noOneIcePop 2, noTwoIcePop 0 and order {1, 1}.
				case 6: 
				case 9: 
				case 13: 
				case 16: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				}
			}
			break;
			//LEVEL6-------------------------------------------------------------------------
		case 5:
			{
				// Block for coreGame.level 5. It uses the same three rows as level 4 with
				// different numbers: 2, 5, 12 and 16 give {1} with noTwoIcePop 1, and 3, 7, 9, 14
				// and 17 give {1, 1}. The highest label is 17, and 18 or more falls to default.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 2: 
				case 5: 
				case 12: 
				case 16: 		noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; 
					break;
				// numBerBuyers 9 lands here and gets order {1, 1} with noOneIcePop 2. Unlisted
				// numbers such as 10 or 18 go to the default {1} instead.
				case 3: 
				case 7: 
				case 9: 
				case 14: 
				case 17: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				}
			}
			break;
			//LEVEL7-------------------------------------------------------------------------
		case 6:
			{
				// Block for coreGame.level 6. Only code 1 appears. Six numbers (2, 4, 5, 9, 13,
				// 17) map to {1} with noTwoIcePop 1, and six others (7, 8, 11, 12, 15, 18) map to
				// {1, 1}. Any other value, such as 1, 3, 6 or 19, takes the default {1} with
				// noTwoIcePop 0.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 2: 
				case 4: 
				case 5: 
				case 9: 
				case 13: 
				case 17: 		noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; 
					break;
				// Six labels share this two-slot row. Worked: numBerBuyers 12 allocates two slots,
				// both coded 1, and sets noOneIcePop 2.
				case 7: 
				case 8: 
				case 11: 
				case 12: 
				case 15: 
				case 18: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				}
			}
			break;
			//LEVEL8-------------------------------------------------------------------------
		case 7:
			{
				// Block for coreGame.level 7, the first where order contains code 2 and where
				// noOneIcePop can be 0. It has six distinct rows for labels between 1 and 19.
				// Unlisted numbers such as 6, 10, 12 and 17 fall to the default {1} with
				// noTwoIcePop 0.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				// For 1, 3 and 8 the single slot holds 2 instead of 1. No entry equals 1, so
				// noOneIcePop is 0, and noTwoIcePop is 0 as well. Worked: numBerBuyers 3 leaves
				// noFood 1 and order {2}.
				case 1: 
				case 3: 
				case 8: 	noFood = 1; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2;
					break;
				case 2: 
				case 5: 
				case 9: 
				case 13: 
				// Five numbers keep order {1} but raise noTwoIcePop to 1, which is the same
				// pattern as the earlier blocks.
				case 18: 		noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; 
					break;
				case 4: 
				case 7: 
				case 11: 
				case 16: 
				case 19: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				// 14 and 15 share order {1, 2} and noOneIcePop 1, since one entry equals 1. They
				// differ only in noTwoIcePop: 1 here and 0 for 15 on the next section. A caller
				// comparing only order cannot tell the two rows apart.
				case 14: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 15: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				}
			}
			break;
			//LEVEL9-------------------------------------------------------------------------
		case 8:
			{
				// Block for coreGame.level 8. It has one label per number from 1 to 20, so each
				// number gets its own row. 2, 3, 6 and 18 repeat the default row exactly, so their
				// labels give the same result the default would. Values above 20, 0 and negatives
				// go to default.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				// Worked: numBerBuyers 1 allocates two slots coded 1 and 2. noOneIcePop counts the
				// single 1, so it is 1, and noTwoIcePop is 0. 8, 11, 13 and 16 in this block
				// produce the same row.
				case 1: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 2: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 3: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 4: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				// 5 and 15 give the lone code 2, so both counters are 0 even though one slot is
				// filled.
				case 5: 	noFood = 1; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2;
					break;
				case 6: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				// 7, 12 and 19 keep order {1} but set noTwoIcePop to 1. The order alone would not
				// separate them from 2, 3 or 6.
				case 7: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 8: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 9: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 10: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 11: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 12: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 13: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 14: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 15: 	noFood = 1; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2;
					break;
				case 16: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 17: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 18: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 19: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 20: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				}
			}
			break;
			//LEVEL10-------------------------------------------------------------------------
		case 9:
			{
				// Block for coreGame.level 9, the first block that allocates three slots. Label 1
				// sits on the default section, so it returns the default {1}. Numbers 2 to 22 each
				// have their own section, and 23 or higher falls back to default.
				switch (coreGame.numBerBuyers) {
				case 1: 
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				// First three-slot row: new int[3] filled 1, 1, 2, so noOneIcePop is 2 because two
				// entries are 1. Rows 4 and 22 in this block repeat it.
				case 2: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 3: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 4: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 5: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 6: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 7: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 8: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				// Three slots holding one 1 followed by two 2s, so noOneIcePop is 1 while noFood
				// is 3. Worked: numBerBuyers 9 gives order {1, 2, 2}, noOneIcePop 1 and
				// noTwoIcePop 0.
				case 9: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 10: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 11: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 12: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 13: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 14: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 15: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 16: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				// 17 pairs order {1, 2} with noTwoIcePop 1. 7, 12, 14, 18 and 20 give the same
				// order with noTwoIcePop 0, so only this field separates them.
				case 17: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 18: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 19: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 20: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 21: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 22: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				}
			}
			break;
			//LEVEL11-------------------------------------------------------------------------
		case 10:
			{
				// Block for coreGame.level 10. Labels 1 to 23 each have their own section. Codes
				// stay at 1 and 2, and orders have at most three slots. Unlisted values, including
				// 0 and anything above 23, use the default {1}.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 2: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				// Three-slot row also produced by 9, 16 and 23: order {1, 1, 2}, noOneIcePop 2,
				// noTwoIcePop 0.
				case 3: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 4: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 5: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 6: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 7: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 8: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 9: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 10: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 11: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 12: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 13: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 14: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 15: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 16: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 17: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 18: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 19: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				// First row where noTwoIcePop reaches 2. It equals noOneIcePop here, with order
				// {1, 1}. Worked: numBerBuyers 20 leaves noFood 2, noOneIcePop 2 and noTwoIcePop
				// 2.
				case 20: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 21: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 22: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 23: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				}
			}
			break;
			//LEVEL12-------------------------------------------------------------------------
		case 11:
			{
				// Block for coreGame.level 11, covering numbers 1 to 24. Alongside rows seen
				// earlier, it adds the table's first four-slot order at 13 and the first
				// three-slot order with noTwoIcePop 1 at 10. Codes stay at 1 and 2.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 2: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 3: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 4: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 5: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 6: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 7: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 8: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 9: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				// numBerBuyers 10 gives order {1, 1, 2}, noOneIcePop 2 and noTwoIcePop 1. 4 and 24
				// give the same order with noTwoIcePop 0.
				case 10: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 11: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 12: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				// First four-slot row. Indices 0 to 3 are all written, with two 1s followed by two
				// 2s, so noOneIcePop is 2. Worked: numBerBuyers 13 sets noFood 4, noOneIcePop 2
				// and noTwoIcePop 1.
				case 13: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 2;
					break;
				case 14: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 15: 	noFood = 1; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2;
					break;
				case 16: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				// 17 is the only row in this block with two 1s and noTwoIcePop 1. 1, 14 and 21
				// give the same order with noTwoIcePop 0.
				case 17: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 18: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 19: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 20: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 21: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 22: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 23: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 24: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				}
			}
			break;
			//LEVEL13-------------------------------------------------------------------------
		case 12:
			{
				// Block for coreGame.level 12, covering numbers 1 to 25. It introduces three-slot
				// orders made only of 1 (at 10 and 14) and a three-slot order with noTwoIcePop 2
				// (at 20). Label 1 is written out but gives the same row as default.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 2: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 3: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 4: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 5: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 6: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 7: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 8: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 9: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				// Three slots all coded 1, so noOneIcePop equals noFood at 3, and noTwoIcePop is
				// 0. 14 below repeats this row.
				case 10: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 11: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 12: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				// 13 and 18 give order {1, 1} with noTwoIcePop 2, like the level 10 row at 20.
				case 13: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 14: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 15: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 16: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 17: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 18: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 19: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				// Worked: numBerBuyers 20 gives order {1, 1, 2}, noOneIcePop 2 and noTwoIcePop 2.
				case 20: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 21: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 22: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 23: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 24: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 25: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				}
			}
			break;
			//LEVEL14-------------------------------------------------------------------------
		case 13:
			{
				// Block for coreGame.level 13, covering numbers 1 to 25. Orders go up to four
				// slots, with up to three 1s at 10, and codes stay at 1 and 2. The default is
				// still {1} with noTwoIcePop 0.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 2: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 3: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 4: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 5: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 2;
					break;
				case 6: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 7: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 8: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 9: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				// Worked: numBerBuyers 10 gives four slots {1, 1, 1, 2}, so noFood 4, noOneIcePop
				// 3 and noTwoIcePop 0.
				case 10: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 11: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 12: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 13: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 14: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 15: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 16: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 17: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 18: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 19: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				// 20 gives the lone code 2 with both counters at 0. It is the only row in this
				// block with no 1.
				case 20: 	noFood = 1; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2;
					break;
				case 21: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 22: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 23: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 24: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 25: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				}
			}
			break;
			//LEVEL15-------------------------------------------------------------------------
		case 14:
			{
				// Block for coreGame.level 14. Its default differs from the lower levels: order
				// {1} now comes with noTwoIcePop 1. Values 0, 28 and above, and negatives,
				// therefore carry noTwoIcePop 1. Labels 2, 6, 10, 14, 21 and 26 write out that
				// same row.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 2: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 3: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 4: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 5: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 6: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 7: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 8: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 9: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 10: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				// 11, 13 and 16 share three slots of 1 with noTwoIcePop 1, so noOneIcePop is 3.
				case 11: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 12: 	noFood = 1; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2;
					break;
				case 13: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 14: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 15: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 16: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 17: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 18: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 19: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 20: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 21: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				// First row with two slots and no 1. Order is {2, 2}, so noOneIcePop and
				// noTwoIcePop are both 0 although noFood is 2.
				case 22: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 23: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 24: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 25: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 26: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 27: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				}
			}
			break;
			//LEVEL16-------------------------------------------------------------------------
		case 15:
			{
				// Block for coreGame.level 15. It covers numbers 1 to 23, fewer than the 27 of
				// level 14, so 24 and above go to default here. The default keeps noTwoIcePop 1,
				// and labels 1, 5, 7, 12 and 15 write out that same row.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 2: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 3: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 4: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 5: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 6: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 7: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 8: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 9: 	noFood = 1; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2;
					break;
				case 10: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 11: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 12: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				// Worked: numBerBuyers 13 gives four slots {1, 1, 1, 2}, noOneIcePop 3 and
				// noTwoIcePop 0.
				case 13: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 14: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 15: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 16: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 17: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 18: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 19: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 20: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 21: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 22: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 23: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				}
			}
			break;
			//LEVEL17-------------------------------------------------------------------------
		case 16:
			{
				// Block for coreGame.level 16, the first block whose orders use code 3. Numbers 1
				// to 28 are listed. The default keeps {1} with noTwoIcePop 1, and labels 3, 6, 10,
				// 17 and 27 repeat that row.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				// 1, 7 and 21 give a single slot coded 3. No entry is 1, so noOneIcePop is 0 and
				// noTwoIcePop is 0.
				case 1: 	noFood = 1; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3;
					break;
				case 2: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 3: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 4: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 5: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 6: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 7: 	noFood = 1; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3;
					break;
				case 8: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 9: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 10: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 11: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 12: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 13: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 14: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					// 14 mixes codes 2 and 3 in two slots. There is still no 1, so both counters
					// are 0.
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 15: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 16: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 2;
					break;
				case 17: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 18: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 19: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					// 19 and 28 fill three slots with two 1s and a closing 3, giving noOneIcePop 2
					// and noTwoIcePop 0.
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 20: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 21: 	noFood = 1; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3;
					break;
				case 22: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 23: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 2;
					break;
				case 24: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 25: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 26: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 27: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 28: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				}
			}
			break;
			//LEVEL18-------------------------------------------------------------------------
		case 17:
			{
				// Block for coreGame.level 17, covering numbers 1 to 28 with codes 1 to 3. Rows 2,
				// 7, 18 and 27 match the default {1} with noTwoIcePop 1. Values of 29 or more, 0
				// and negatives get that default.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 2: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 3: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 4: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				// 5, 10 and 14 give {1, 3} with noTwoIcePop 1. The single 1 is counted in
				// noOneIcePop, and the 3 is not counted in either field.
				case 5: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 6: 	noFood = 1; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2;
					break;
				case 7: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 8: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 9: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 10: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 11: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 12: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 13: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 14: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 15: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 16: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				// Worked: numBerBuyers 17 gives three different codes {1, 2, 3}, noOneIcePop 1 and
				// noTwoIcePop 0.
				case 17: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3;
					break;
				case 18: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 19: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 20: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 21: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 22: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 23: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 24: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 25: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 26: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 27: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 28: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				}
			}
			break;
			//LEVEL19-------------------------------------------------------------------------
		case 18:
			{
				// Block for coreGame.level 18, whose default is a two-slot row: order {1, 3},
				// noOneIcePop 1, noTwoIcePop 1. Every earlier default allocated one slot, but here
				// any value outside 1 to 29 allocates two. Label 4 writes out the same row.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 1: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 2: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 3: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 4: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 5: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 6: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				// 7, 13 and 17 share order {1, 3} with the default but set noTwoIcePop 0. These
				// three differ from the default row only in that field.
				case 7: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 8: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 9: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 10: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 11: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 12: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 13: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 14: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 15: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 16: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 17: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 18: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 19: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 20: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				// 21 gives two slots both coded 3, with noOneIcePop 0. 23 below mixes 2 and 3 and
				// has the same zero counters.
				case 21: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3;
					break;
				case 22: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 23: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 24: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 25: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 26: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 27: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 28: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 29: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 2;
					break;
				}
			}
			break;
			//LEVEL20-------------------------------------------------------------------------
		case 19:
			{
				// Block for coreGame.level 19, covering numbers 1 to 29. The default goes back to
				// one slot, {1} with noTwoIcePop 1, and labels 4 and 28 write out that row too.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 1; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2;
					break;
				case 2: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				// 3 and 21 give {2, 2, 3}, and 18 gives {2, 3, 3}. These are three slots with no
				// 1, so both counters are 0.
				case 3: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3;
					break;
				case 4: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 5: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 6: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 7: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 8: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 9: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 10: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 11: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 12: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 13: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 14: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1;
					break;
				case 15: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				// Worked: numBerBuyers 16 gives order {1, 1, 3} with noOneIcePop 2 and noTwoIcePop
				// 2.
				case 16: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 17: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 18: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 3;
					break;
				case 19: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				// First row with four slots all coded 1. noFood and noOneIcePop are both 4, and
				// noTwoIcePop is 0.
				case 20: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 21: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3;
					break;
				case 22: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 23: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 24: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 25: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 26: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 27: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 28: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 29: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 3;
					break;
				}
			}
			break;
			//LEVEL21-------------------------------------------------------------------------
		case 20:
			{
				// Block for coreGame.level 20, covering numbers 1 to 29. Its default is order {1,
				// 1} with noOneIcePop 2, so unlisted values allocate two slots. Labels 7, 17, 22
				// and 28 write out that same row.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 1: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 2: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				// 3 and 5 give four slots with three 1s and a closing 3, so noOneIcePop is 3 and
				// noTwoIcePop is 0.
				case 3: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				case 4: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 5: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				case 6: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 7: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 8: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 9: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3;
					break;
				case 10: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 11: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 12: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 13: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 14: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 15: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 16: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 17: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 18: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 19: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 20: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 21: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 22: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 23: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 24: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 3;
					break;
				case 25: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 26: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				// Worked: numBerBuyers 27 gives {1, 2, 3} with noOneIcePop 1 and noTwoIcePop 1.
				// Level 17 at numBerBuyers 17 gave the same order with noTwoIcePop 0.
				case 27: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3;
					break;
				case 28: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 29: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				}
			}
			break;
			//LEVEL22-------------------------------------------------------------------------
		case 21:
			{
				// Block for coreGame.level 21, covering numbers 1 to 30. The default is {1, 1}
				// again, and 24 and 29 write it out as well. Codes still go no higher than 3.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 1: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 2: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3; order[3] = 3;
					break;
				case 3: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 4: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				// 5, 14, 23 and 27 give four 1s with noTwoIcePop 1, so noOneIcePop is 4.
				case 5: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 6: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 7: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3;
					break;
				// Worked: numBerBuyers 8 gives {1, 1, 1, 2}, noOneIcePop 3 and noTwoIcePop 2.
				case 8: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 9: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 10: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 11: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 12: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 13: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 14: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 15: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3;
					break;
				case 16: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 17: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 18: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3;
					break;
				case 19: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 20: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 21: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 22: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 23: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 24: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 25: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 26: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 27: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 28: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3;
					break;
				case 29: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 30: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				}
			}
			break;
			//LEVEL23-------------------------------------------------------------------------
		case 22:
			{
				// Block for coreGame.level 22, the first block whose orders use code 4. Numbers 1
				// to 30 are listed. The default is {1, 1}, which 12 and 29 also write out.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				// 1 gives a single slot coded 4, so noOneIcePop and noTwoIcePop are both 0.
				case 1: 	noFood = 1; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 4;
					break;
				case 2: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 3: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 4: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 5: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 6: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 7: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3;
					break;
				// 8 and 24 both end four slots with code 4 after three 1s. noTwoIcePop is 2 at 8
				// and 1 at 24.
				case 8: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 4;
					break;
				case 9: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 10: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 11: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 12: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 13: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 3;
					break;
				case 14: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 15: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 4;
					break;
				case 16: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 17: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 18: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 19: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 20: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 21: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 22: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 23: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 4;
					break;
				case 24: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 4;
					break;
				case 25: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 2;
					break;
				case 26: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 27: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				case 28: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 29: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 30: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				}
			}
			break;
			//LEVEL24-------------------------------------------------------------------------
		case 23:
			{
				// Block for coreGame.level 23, covering numbers 1 to 30, with default {1, 1}. 26
				// gives the one-slot {1} with noTwoIcePop 1, the only one-slot row in this block.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				// Worked: numBerBuyers 1 gives three different codes {1, 3, 4} with noOneIcePop 1
				// and noTwoIcePop 0.
				case 1: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 4;
					break;
				case 2: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 3: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3;
					break;
				case 4: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 4;
					break;
				case 5: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 6: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 7: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3;
					break;
				case 8: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 9: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 10: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 11: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3;
					break;
				case 12: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4;
					break;
				case 13: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 14: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 2;
					break;
				// 15 and 21 fill three slots with {3, 3, 4}. There is no 1, so both counters are
				// 0.
				case 15: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3; order[2] = 4;
					break;
				case 16: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 17: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 18: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 19: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 20: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 21: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3; order[2] = 4;
					break;
				case 22: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 23: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 24: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 25: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 26: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 27: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 28: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3;
					break;
				case 29: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 30: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				}
			}
			break;
			//LEVEL25-------------------------------------------------------------------------
		case 24:
			{
				// Block for coreGame.level 24, covering numbers 1 to 31, with default {1, 1},
				// which 27 writes out again. Many of its rows have no 1 at all, and several
				// four-slot rows carry noTwoIcePop 2.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 1: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 4;
					break;
				case 2: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 3: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 4: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 4;
					break;
				case 5: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3;
					break;
				case 6: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 4;
					break;
				case 7: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				// 8, 20 and 31 give {1, 1, 2, 3}, noOneIcePop 2 and noTwoIcePop 2.
				case 8: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 3;
					break;
				case 9: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 10: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 11: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3;
					break;
				case 12: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 13: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 14: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 15: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 16: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 17: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 18: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4;
					break;
				case 19: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 20: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 3;
					break;
				case 21: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 22: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 23: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4;
					break;
				case 24: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				// 25 gives one slot {1} with noTwoIcePop 1. It is the only number in this block
				// that allocates a single slot; unlisted values get two.
				case 25: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 26: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 27: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 28: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 29: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3;
					break;
				case 30: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 31: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 3;
					break;
				}
			}
			break;
			//LEVEL26-------------------------------------------------------------------------
		case 25:
			{
				// Block for coreGame.level 25, covering numbers 1 to 31. The default goes back to
				// {1} with noTwoIcePop 1. No label writes that row out, so every listed number
				// here allocates two or more slots.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 2: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 3: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 4: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3;
					break;
				case 5: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 6: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 7: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 8: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 9: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 10: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 11: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 4;
					break;
				case 12: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				// 13 gives four slots {2, 2, 3, 3} with no 1, so both counters are 0.
				case 13: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3; order[3] = 3;
					break;
				case 14: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 15: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				// First row with noTwoIcePop 3. numBerBuyers 16 gives {1, 1, 1, 4} and noOneIcePop
				// 3.
				case 16: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 3;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 4;
					break;
				case 17: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 3;
					break;
				case 18: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 19: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3;
					break;
				case 20: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 21: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 22: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 23: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 24: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3;
					break;
				case 25: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 26: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 27: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 28: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 29: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3;
					break;
				case 30: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4;
					break;
				case 31: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 3;
					break;
				}
			}
			break;
			//LEVEL27-------------------------------------------------------------------------
		case 26:
			{
				// Block for coreGame.level 26, covering numbers 1 to 32, with default {1} and
				// noTwoIcePop 1. As in level 25, every listed number allocates at least two slots.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 2: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				// 3 gives two slots both coded 4, with no 1, so both counters are 0.
				case 3: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 4; order[1] = 4;
					break;
				case 4: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 5: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 2;
					break;
				case 6: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 7: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 8: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				// 9 gives {2, 2, 2, 4}, four slots without a 1.
				case 9: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 2; order[3] = 4;
					break;
				case 10: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 11: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 12: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 13: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3; order[2] = 4;
					break;
				case 14: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 15: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 16: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 17: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3; order[3] = 3;
					break;
				case 18: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3;
					break;
				case 19: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 20: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4;
					break;
				case 21: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3; order[3] = 3;
					break;
				case 22: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 23: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4;
					break;
				case 24: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 25: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3;
					break;
				case 26: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 4;
					break;
				case 27: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 28: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 29: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 30: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 4;
					break;
				// 31 and 32 both have noFood 4 and noOneIcePop 2. 31 ends in 4 with noTwoIcePop 2,
				// and 32 ends in 3 with noTwoIcePop 0.
				case 31: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 4;
					break;
				case 32: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 3;
					break;
				}
			}
			break;
			//LEVEL28-------------------------------------------------------------------------
		case 27:
			{
				// Block for coreGame.level 27, covering numbers 1 to 32, with default {1} and
				// noTwoIcePop 1. No listed number gives a single slot.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				// Worked: numBerBuyers 1 gives {1, 1, 4, 4}, noOneIcePop 2 and noTwoIcePop 1.
				case 1: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4; order[3] = 4;
					break;
				case 2: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 3: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3; order[3] = 3;
					break;
				case 4: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 5: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 6: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 7: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 8: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 4;
					break;
				case 9: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 10: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 11: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 12: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				case 13: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 14: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 15: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 16: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3;
					break;
				case 17: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 18: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 4;
					break;
				case 19: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3;
					break;
				case 20: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 21: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 22: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 23: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				case 24: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 25: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 26: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 27: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 28: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 29: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				// 30 gives {1, 2, 2, 4}: one 1 among four slots, so noOneIcePop is 1, with
				// noTwoIcePop 1.
				case 30: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2; order[3] = 4;
					break;
				case 31: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4;
					break;
				case 32: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				}
			}
			break;
			//LEVEL29-------------------------------------------------------------------------
		case 28:
			{
				// Block for coreGame.level 28, covering numbers 1 to 32, with default {1} and
				// noTwoIcePop 1. Again, every listed number allocates two or more slots.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 2: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 3: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 4: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				case 5: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 6: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 7: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 4;
					break;
				case 8: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 3;
					break;
				case 9: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 10: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 11: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				// 12 gives two slots both coded 4, so both counters are 0.
				case 12: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 4; order[1] = 4;
					break;
				case 13: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				case 14: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 15: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 16: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 4;
					break;
				case 17: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 18: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2; order[3] = 4;
					break;
				case 19: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 20: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 4;
					break;
				case 21: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 22: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				case 23: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 24: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4; order[3] = 4;
					break;
				case 25: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 2;
					break;
				case 26: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3;
					break;
				case 27: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3;
					break;
				case 28: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 29: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 30: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 4; order[2] = 4;
					break;
				case 31: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 3;
					break;
				// Worked: numBerBuyers 32 gives {1, 1, 1, 3} with noOneIcePop 3 and noTwoIcePop 3.
				case 32: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 3;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				}
			}
			break;
			//LEVEL30-------------------------------------------------------------------------
		case 29:
			{
				// Block for coreGame.level 29, covering numbers 1 to 33, with default {1} and
				// noTwoIcePop 1. Each listed number allocates at least two slots.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2; order[3] = 4;
					break;
				case 2: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 3: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4; order[3] = 4;
					break;
				case 4: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 5: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3; order[3] = 4;
					break;
				case 6: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 7: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				// 8 gives {3, 3, 3, 4}, four slots with neither 1 nor 2.
				case 8: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3; order[2] = 3; order[3] = 4;
					break;
				case 9: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 10: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 11: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				// 12 gives {1, 3, 3, 4}, noOneIcePop 1 and noTwoIcePop 1.
				case 12: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 3; order[3] = 4;
					break;
				case 13: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 14: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 4;
					break;
				case 15: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 16: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 17: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 18: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4; order[3] = 4;
					break;
				case 19: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 20: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 21: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3; order[2] = 4;
					break;
				case 22: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 23: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4; order[3] = 4;
					break;
				case 24: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 25: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3; order[3] = 3;
					break;
				case 26: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4;
					break;
				case 27: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3;
					break;
				case 28: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				case 29: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 30: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 31: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 4; order[3] = 4;
					break;
				case 32: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 3;
					break;
				case 33: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				}
			}
			break;
			//LEVEL31-------------------------------------------------------------------------
		case 30:
			{
				// Block for coreGame.level 30, covering numbers 1 to 33, with default {1} and
				// noTwoIcePop 1. No listed number gives a single slot.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 3;
					break;
				case 2: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 3: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 4: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 3; order[3] = 4;
					break;
				case 5: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 4;
					break;
				case 6: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 7: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 4; order[2] = 4;
					break;
				case 8: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 9: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3; order[3] = 4;
					break;
				case 10: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 11: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 12: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 4; order[2] = 4; order[3] = 4;
					break;
				case 13: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3; order[2] = 4; order[3] = 4;
					break;
				case 14: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 15: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 4;
					break;
				case 16: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3;
					break;
				case 17: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2;
					break;
				case 18: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 4; order[3] = 4;
					break;
				case 19: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				// 20 and 27 give each of the four codes once, {1, 2, 3, 4}, with noTwoIcePop 0. 23
				// gives the same order with noTwoIcePop 1.
				case 20: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3; order[3] = 4;
					break;
				case 21: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 4;
					break;
				case 22: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 23: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3; order[3] = 4;
					break;
				case 24: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 2; order[3] = 4;
					break;
				case 25: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3;
					break;
				// First row with noTwoIcePop 4. numBerBuyers 26 gives four 1s, with noOneIcePop 4
				// and noTwoIcePop 4.
				case 26: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 4;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 27: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3; order[3] = 4;
					break;
				case 28: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 4;
					break;
				case 29: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 30: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 4;
					break;
				case 31: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 3;
					break;
				case 32: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3; order[3] = 4;
					break;
				case 33: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 3;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				}
			}
			break;
			//LEVEL32-------------------------------------------------------------------------
		case 31:
			{
				// Block for coreGame.level 31, covering numbers 1 to 34, with default {1} and
				// noTwoIcePop 1. Label 16 writes out that same row.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 4;
					break;
				case 2: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 3: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 4;
					break;
				case 4: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 5: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3; order[2] = 4; order[3] = 4;
					break;
				case 6: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 3;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 7: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3; order[3] = 3;
					break;
				case 8: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 4; order[2] = 4;
					break;
				// 9 and 20 give four 1s with noTwoIcePop 3.
				case 9: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 3;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 10: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3; order[3] = 4;
					break;
				case 11: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 12: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 4;
					break;
				case 13: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3; order[3] = 3;
					break;
				case 14: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4;
					break;
				case 15: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3;
					break;
				case 16: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 17: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 18: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3; order[3] = 4;
					break;
				case 19: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 4;
					break;
				case 20: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 3;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 21: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4; order[3] = 4;
					break;
				case 22: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 4;
					break;
				case 23: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3;
					break;
				case 24: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				// 25 gives three slots all coded 4, so both counters are 0.
				case 25: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 4; order[1] = 4; order[2] = 4;
					break;
				case 26: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 27: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3; order[3] = 3;
					break;
				case 28: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2; order[3] = 2;
					break;
				case 29: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3; order[3] = 4;
					break;
				case 30: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 31: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 32: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3; order[3] = 3;
					break;
				case 33: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 4; order[3] = 4;
					break;
				case 34: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 3;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				}
			}
			break;
			//LEVEL33-------------------------------------------------------------------------
		case 32:
			{
				// Block for coreGame.level 32, covering numbers 1 to 35, with default {1} and
				// noTwoIcePop 1. Each listed number allocates two or more slots.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 4;
					break;
				case 2: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4; order[3] = 4;
					break;
				case 3: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3;
					break;
				case 4: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4;
					break;
				case 5: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 6: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 3; order[3] = 3;
					break;
				case 7: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 4;
					break;
				case 8: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 4;
					break;
				case 9: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 4;
					break;
				// Worked: numBerBuyers 10 gives three 1s with noTwoIcePop 3, which equals
				// noOneIcePop.
				case 10: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 3;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 11: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 4; order[3] = 4;
					break;
				case 12: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 3;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 13: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 14: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 15: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3; order[3] = 4;
					break;
				case 16: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 4; order[3] = 4;
					break;
				case 17: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 3; order[3] = 4;
					break;
				case 18: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 19: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					// 19 gives {2, 2, 2, 3}, with no 1.
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 2; order[3] = 3;
					break;
				case 20: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 4;
					break;
				case 21: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 3;
					break;
				case 22: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 23: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 2;
					break;
				case 24: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 25: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3;
					break;
				case 26: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 27: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 4;
					break;
				case 28: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 29: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 30: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 4; order[3] = 4;
					break;
				case 31: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 32: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 4;
					break;
				case 33: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 3;
					break;
				case 34: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 35: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 3;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				}
			}
			break;
			//LEVEL34-------------------------------------------------------------------------
		case 33:
			{
				// Block for coreGame.level 33, covering numbers 1 to 36, with default {1} and
				// noTwoIcePop 1, which label 17 also writes out.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 3;
					break;
				case 2: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 4;
					break;
				case 3: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				case 4: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 4;
					break;
				case 5: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 6: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4; order[3] = 4;
					break;
				case 7: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 8: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3; order[3] = 3;
					break;
				case 9: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 10: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4; order[3] = 4;
					break;
				case 11: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 12: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 13: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 3; order[3] = 4;
					break;
				case 14: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 15: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 16: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3; order[3] = 3;
					break;
				case 17: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 18: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				case 19: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 4; order[2] = 4; order[3] = 4;
					break;
				case 20: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 21: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4; order[3] = 4;
					break;
				case 22: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 2;
					break;
				case 23: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 4;
					break;
				case 24: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3; order[3] = 3;
					break;
				case 25: 	noFood = 2; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1;
					break;
				case 26: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 3; order[3] = 4;
					break;
				case 27: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				// 28 gives three slots all coded 3, so both counters are 0.
				case 28: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3; order[2] = 3;
					break;
				case 29: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 4;
					break;
				case 30: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 31: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 4; order[3] = 4;
					break;
				case 32: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 3;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 33: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				case 34: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 3; order[3] = 4;
					break;
				case 35: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 4;
					break;
				// 36 gives four 1s with noTwoIcePop 4, the second row in the table where both
				// counters reach 4.
				case 36: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 4;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				}
			}
			break;
			//LEVEL35-------------------------------------------------------------------------
		case 34:
			{
				// Block for coreGame.level 34, covering numbers 1 to 37. Label 17 repeats the
				// default {1} with noTwoIcePop 1.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 2: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				case 3: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 4: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 3;
					break;
				case 5: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 4;
					break;
				case 6: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3;
					break;
				case 7: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 8: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4; order[3] = 4;
					break;
				case 9: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 10: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 4;
					break;
				case 11: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2;
					break;
				// 12 gives {1, 1, 4, 4} with noOneIcePop 2 and noTwoIcePop 0. 16 gives the same
				// order with noTwoIcePop 1.
				case 12: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4; order[3] = 4;
					break;
				case 13: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 3; order[3] = 4;
					break;
				case 14: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 2;
					break;
				case 15: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4; order[3] = 4;
					break;
				case 16: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4; order[3] = 4;
					break;
				case 17: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 18: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 4; order[1] = 4;
					break;
				case 19: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 2; order[3] = 3;
					break;
				case 20: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 2;
					break;
				case 21: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3;
					break;
				case 22: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 4;
					break;
				case 23: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3; order[3] = 3;
					break;
				case 24: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 4;
					break;
				case 25: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					// 25 and 31 give three slots all coded 2, so both counters are 0.
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 2;
					break;
				case 26: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 27: 	noFood = 3; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1;
					break;
				case 28: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3; order[2] = 4;
					break;
				case 29: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 4; order[3] = 4;
					break;
				case 30: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3; order[3] = 3;
					break;
				case 31: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 2;
					break;
				case 32: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3; order[3] = 4;
					break;
				case 33: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 34: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 4;
					break;
				case 35: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 3;
					break;
				case 36: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 4;
					break;
				case 37: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				}
			}
			break;
			//LEVEL36-------------------------------------------------------------------------
		case 35:
			{
				// Block for coreGame.level 35, the largest block, covering numbers 1 to 39. Label
				// 30 repeats the default {1} with noTwoIcePop 1. Values of 40 or more, 0 and
				// negatives take the default.
				switch (coreGame.numBerBuyers) {
				default: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 1: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 4;
					break;
				case 2: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 3; order[3] = 4;
					break;
				case 3: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				case 4: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 4; order[3] = 4;
					break;
				case 5: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 2;
					break;
				case 6: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3; order[3] = 4;
					break;
				case 7: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 8: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 4;
					break;
				case 9: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				case 10: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 2;
					break;
				case 11: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 4; order[2] = 4;
					break;
				case 12: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 2;
					break;
				case 13: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3; order[3] = 3;
					break;
				case 14: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4;
					break;
				case 15: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				case 16: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3; order[3] = 4;
					break;
				case 17: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 18: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 3;
					break;
				case 19: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 4; order[3] = 4;
					break;
				case 20: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 21: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3; order[3] = 3;
					break;
				case 22: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 4;
					break;
				case 23: 	noFood = 2; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3;
					break;
				case 24: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 3;
					break;
				// 25 gives {1, 4, 4, 4}, noOneIcePop 1 and noTwoIcePop 1.
				case 25: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 4; order[2] = 4; order[3] = 4;
					break;
				case 26: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 27: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 3; order[3] = 3;
					break;
				case 28: 	noFood = 2; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2;
					break;
				case 29: 	noFood = 3; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 3; order[2] = 4;
					break;
				case 30: 	noFood = 1; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1;
					break;
				case 31: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 3; order[1] = 3; order[2] = 3;
					break;
				case 32: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2; order[3] = 4;
					break;
				case 33: 	noFood = 3; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 2; order[2] = 4;
					break;
				case 34: 	noFood = 4; noOneIcePop = 0; noTwoIcePop = 0;
					order = new int[noFood];order[0] = 2; order[1] = 3; order[2] = 4; order[3] = 4;
					break;
				case 35: 	noFood = 4; noOneIcePop = 4; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 1;
					break;
				case 36: 	noFood = 4; noOneIcePop = 3; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 1; order[3] = 3;
					break;
				case 37: 	noFood = 4; noOneIcePop = 1; noTwoIcePop = 1;
					order = new int[noFood];order[0] = 1; order[1] = 2; order[2] = 4; order[3] = 4;
					break;
				case 38: 	noFood = 3; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 2;
					break;
				// 39 is the highest label in the table. It gives {1, 1, 3, 3}, noOneIcePop 2 and
				// noTwoIcePop 2.
				case 39: 	noFood = 4; noOneIcePop = 2; noTwoIcePop = 2;
					order = new int[noFood];order[0] = 1; order[1] = 1; order[2] = 3; order[3] = 3;
					break;
				}
			}
			// Leaving the outer switch ends the method. Whichever row ran, the four result fields
			// now hold its values, and nothing else on this object or on coreGame has been
			// changed.
			break;
		}
	}
}
