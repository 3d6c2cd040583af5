using Xunit;

/// <summary>
/// A skill's description is worked out for the hero's skill level: SkillInfoData.getDescs turns
/// each {...} formula into its value through Expression.
/// </summary>
public class SkillTextTests
{
	[Theory]
	[InlineData("Heals {L*10+5} life", 2, "Heals 25 life")]
	[InlineData("Slows by {(L+2)*2}%", 1, "Slows by 6%")]
	[InlineData("Burns for {L/3} seconds", 10, "Burns for 3.33 seconds")]
	public void AFormulaShowsItsValueAtTheSkillLevel(string text, int level, string shown)
	{
		Assert.Equal(shown, new SkillInfoData().getDescs(text, level));
	}
}
