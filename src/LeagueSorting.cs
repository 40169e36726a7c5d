using System;

/// <summary>
/// One fighter's total strength on the challenge ladder. List.Sort() puts the weakest first, so
/// stage 0 is the easiest opponent and the last stage the strongest.
/// </summary>
public class LeagueSorting : IComparable<LeagueSorting> {

	public int totalstrength;

	public LeagueSorting(int TotalStrength){
		totalstrength = TotalStrength;
	}

	public int CompareTo(LeagueSorting Other){
		return totalstrength.CompareTo(Other.totalstrength);
	}
}
