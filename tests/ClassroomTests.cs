using UnityEngine;
using Xunit;

public class ClassroomTests
{
	static TicTacToe Game { get { return Run.Get<TicTacToe>("Tic Tac Toe"); } }
	static ClassroomDoor Door(int room) { return Run.Get<ClassroomDoor>("Door " + room); }

	[Fact]
	public void TakingSevenEightAndNineWinsTheGame()
	{
		Run.Start(Run.NewPrefs(), "classroom", "click \"Classroom Entrance\"");
		Assert.True(Door(4).locked && Door(5).locked && Door(6).locked);
		Assert.False(Door(7).locked);

		Run.Do("move Player -3 1 2", "wait 0.1", "click \"Door 7\"", "wait 0.5");
		Assert.Equal(Run.Get<Transform>("Classroom Pos 7").position, Run.Get<Transform>("Classroom").position);
		Assert.True(Run.Get<CRLights>("Classroom Lights").on);

		Run.Do("move Player -3 1 6.5", "wait 0.1");
		Assert.True(Game.inRoom2);
		Assert.False(Door(7).open);
		Assert.Equal(new[] { 2, 0, 0, 2, 0, 2, 1, 0, 0 }, Game.board);
		Assert.True(Door(1).locked);
		Assert.Equal(Color.red, Run.Get<Renderer>("Test Cube 1").material.color);

		// From inside, a click on the closed door opens it
		Run.Do("axis \"Mouse X\" 51.4286", "wait 0.016", "axis \"Mouse X\" 0", "wait 0.1", "click \"Door 7\"");
		Assert.True(Door(7).open);
		Run.Do("move Player -3 1 5", "wait 0.1", "axis \"Mouse X\" 51.4286", "wait 0.016", "axis \"Mouse X\" 0");
		Assert.False(Game.inRoom2);

		Run.Do("move Player 0 1 2", "wait 0.1", "click \"Door 8\"", "move Player 0 1 6.5", "wait 0.1", "move Player 0 1 5", "wait 0.1");
		Run.Do("move Player 3 1 2", "wait 0.1", "click \"Door 9\"", "move Player 3 1 6.5", "wait 0.1");
		Assert.Equal(new[] { 2, 2, 0, 2, 0, 2, 1, 1, 1 }, Game.board);
		Assert.True(Run.Get<CRLights>("Classroom Lights").won);
		for (int room = 1; room <= 9; room++) Assert.True(Door(room).won);
	}

	// The board is set, then the player takes a room through its cube
	[Theory]
	[InlineData("010212000", 8, true)] // the column 2-5-8
	[InlineData("001212000", 7, true)] // the diagonal 3-5-7
	[InlineData("000202220", 9, false)] // a row shared with the other side
	public void OnlyThePlayersThreeInARowWins(string board, int room, bool won)
	{
		Run.Start(Run.NewPrefs(), "classroom", "move Player 0 1 0", "wait 0.1");
		for (int i = 0; i < 9; i++) Game.board[i] = board[i] - '0';
		Run.Do("click \"Test Cube " + room + "\"");
		Assert.Equal(1, Game.board[room - 1]);
		Assert.Equal(won, Run.Get<CRLights>("Classroom Lights").won);
		Assert.Equal(won, Door(1).won);
	}

	[Fact]
	public void TheOtherSideTakesTheFirstFreeRoomWhoseDoorIsNotLocked()
	{
		Run.Start(Run.NewPrefs(), "classroom", "move Player 0 1 0", "wait 0.1", "click \"Test Cube 1\"");
		Assert.Equal(new[] { 1, 2, 0, 2, 0, 2, 0, 0, 0 }, Game.board);
		Assert.True(Door(2).locked);

		// Rooms 4 and 6 are held, 5 is free but locked
		Run.Do("click \"Test Cube 3\"");
		Assert.Equal(new[] { 1, 2, 1, 2, 0, 2, 2, 0, 0 }, Game.board);
		Assert.True(Door(7).locked);
		Assert.Equal(Color.red, Run.Get<Renderer>("Test Cube 7").material.color);

		// A claim through a cube is no walk-in: a corridor door still opens
		Assert.False(Game.inRoom2);
		Run.Do("move Player 0 1 2", "wait 0.1", "click \"Door 8\"");
		Assert.True(Door(8).open);

		// After q the corridor alone answers the keys
		Run.Do("key q", "key 2");
		Assert.Equal(Run.Get<Transform>("Corridor Pos 2").position, Run.Get<Transform>("Corridor").position);
	}
}
