/*
 * Starts the configurator in the default scene without buttons, then checks that the catalogue
 * loaded, the first variant was applied and the tab bar was drawn, and that a parking indicator
 * deactivated before start doesn't break the exterior tab.
 */
using model;
using UnityEngine;
using Xunit;

public class StartTests : Scene
{
	[Fact]
	public void CatalogueLoadsAndTheFirstVariantIsApplied()
	{
		Started();
		Assert.Equal(4, AppModel.aVariants.Count);
		Assert.Same(AppModel.aVariants[0], AppModel.pCurrentVariant);
		Assert.Equal(800000 + 150, AppModel.fNetPrice);
		Assert.True(AppModel.bAccessoriesLoaded);
		Assert.NotNull(GameObject.Find("Mud Flaps"));
		Assert.Contains(GUI.drawn, d => d.kind == "Toolbar" && d.text.StartsWith("VARIANTS | COLOURS | ALLOYS | ACCESSORIES | EXTERIOR | INTERIOR | SUMMARY"));
		// The NGUI buttons have a scene of their own.
		Assert.False(Stage.Click("Fea1Button"));
		NoErrors();
	}

	[Fact]
	public void ParkingIndicatorsThatStartHiddenStayOutOfTheWay()
	{
		// The indicator is switched off before the first frame, so it is already hidden when the
		// scripts start.
		Stage.Obj("Indicator_MidLeft").SetActive(false);
		Started();
		Tab("EXTERIOR");
		NoErrors();
	}
}
