using Xunit;

// One class: the tests share the prefs file.
public class tests {

	public tests() => File.Delete("prefs");

	static string[] Play(string moves) {
		var screen = new StringWriter();
		host.Run(new StringReader(moves), screen);
		return screen.ToString().Split('\n');
	}

	// A ring goes on and off a peg, then all go on.
	static string Game(string wait) => $"press StartLvl\nwait {wait}\nenter right 0\nexit right 0\n"
		+ string.Concat(Enumerable.Range(0, 20).Select(i => $"enter {(i < 10 ? "left" : "right")} {i}\n")) + "press Becktomenu\n";

	[Fact]
	public void tilt_and_taps() {
		var s = Play("press StartLvl\ntilt 0.5 -1\ntap 540\ntap 100\ntap 1000");
		Assert.EndsWith("gravity (4.9, -9.8, 0); pushed: ", s[3]);
		Assert.EndsWith("pushed: tor5 tor6 tor7 tor8 tor9", s[4]);
		Assert.EndsWith("tor9 tor10 tor11 tor12 tor13 tor14", s[5]);
	}

	[Fact]
	public void centre() {
		var s = Play("press StartLvl\nenter centre 3\nexit centre 3");
		Assert.Contains("tor3child", s[2]);
		Assert.DoesNotContain("tor3child", s[3]);
	}

	[Fact]
	public void timer_and_pause() {
		var s = Play("press StartLvl\nwait 2\npress Stope\nwait 5\npress Stope\nwait 1");
		// s[4] follows five seconds of pause, yet the timer still reads 2.
		Assert.Contains("time_end=2; hidden: Retingovoe_menu;", s[4]);
		Assert.Contains("time_end=3; hidden: Retingovoe_menu panel_menu;", s[6]);
	}

	[Fact]
	public void win_and_best_time() {
		var s = Play(Game("2"));
		// A Game script is 25 moves, so in the first game s[23] follows ring tor18 and s[24]
		// follows tor19, the last.
		Assert.DoesNotContain("knopkaRes1", s[23]);
		Assert.Contains("knopki=4 time_end=4; hidden: Retingovoe_menu knopkaRes1 knopkaRes2;", s[24]);
		s = Play(Game("3") + Game("0"));
		// Run reloads prefs, so the menu shows the best time the first Play saved.
		Assert.Contains("menu_bestscore=4;", s[0]);
		Assert.Contains("knopki=4 time_end=5;", s[24]);
		Assert.Contains("knopki=2 time_end=2;", s[49]);
	}

	[Fact]
	public void menu_buttons() {
		var s = Play("press Leaders\npress StartLvl\npress Becktomenu");
		Assert.Contains("hidden: Osnovnoe_menu", s[1]);
		Assert.DoesNotContain("Retingovoe_menu", s[1]);
		Assert.StartsWith("level 2;", s[2]);
		Assert.Contains("level 1; knopki= menu_bestscore=; hidden: Retingovoe_menu", s[3]);
	}
}
