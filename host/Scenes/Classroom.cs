using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// The corridor: doors 7-9 on its +z wall, 1-3 on its -z wall, 4 and 5 at its -x end, 6 at its +x end. One classroom
	/// is brought behind whichever door is opened. The player starts in the cafe, before the door outside.
	/// </summary>
	[Scene("classroom")]
	static void Classroom()
	{
		GameObject player = FirstPersonPlayer(20, 1, -3);
		GameObject corridor = New("Corridor");
		GameObject roof = New("School Roof", 0, 6, 0, corridor);

		// Per room: where its door is, and which way it faces into its classroom
		float[] x = { -3, 0, 3, -4, -4, 4, -3, 0, 3 }, z = { -4, -4, -4, 0, 2, 0, 4, 4, 4 }, turn = { 180, 180, 180, -90, -90, 90, 0, 0, 0 };
		GameObject[] doors = new GameObject[9], rooms = new GameObject[9], locs = new GameObject[9];
		GameObject teleporter = New("Teleporter Test", 0, 0, 0, corridor);
		for (int i = 0; i < 9; i++) {
			int room = i + 1;
			Quaternion r = Quaternion.Euler(0, turn[i], 0);
			Vector3 hinge = new Vector3(x[i], 0, z[i]) - r * new Vector3(0.5f, 0, 0);
			doors[i] = Hinged("Door " + room, hinge.x, hinge.z, turn[i], corridor).With<ClassroomDoor>(d => d.realRoomNum = room);
			rooms[i] = New("Classroom Pos " + room, x[i], 0, z[i], corridor).Turned(0, turn[i], 0);
			locs[i] = New("ClassroomLoc" + room, x[i], 0, z[i], teleporter);
		}

		GameObject classroom = New("Classroom", 0, 0, 20).With<ClassroomTransport>(t => t.posList = rooms).Off();
		New("Exit Room Trigger", 0, 0.2f, 1, classroom).Box(2, 0.4f, 0.6f, true).With<ExitRoomTrigger>();
		New("Enter Room Trigger", 0, 0.2f, 2.5f, classroom).Box(3, 0.4f, 1, true).With<EnterRoomTrigger>();

		// The corridor's own places, that bring each door before the classroom where it stands
		GameObject[] corridorPos = new GameObject[9];
		for (int i = 0; i < 9; i++) {
			Quaternion r = Quaternion.Inverse(Quaternion.Euler(0, turn[i], 0));
			Vector3 p = classroom.transform.position - r * new Vector3(x[i], 0, z[i]);
			corridorPos[i] = New("Corridor Pos " + (i + 1), p.x, p.y, p.z).Turned(0, -turn[i], 0);
		}
		corridor.With<CorridorTransport>(t => { t.posList = corridorPos; t.classroom = classroom; });
		teleporter.With<TeleporterTest>(t => { t.corridor = corridor; t.doors = doors; t.room = classroom; t.player = player; t.enabled = false; });

		GameObject lights = New("Classroom Lights").Off();
		lights.With<CRLights>(l => {
			l.blob = New("Blob", 0, 0, 0, lights).With<Light>(); l.dir = New("Dir", 0, 0, 0, lights).With<Light>();
			l.omni = New("Omni", 0, 0, 0, lights).With<Light>(); l.omni2 = New("Omni 2", 0, 0, 0, lights).With<Light>();
		});
		GameObject doorLock = New("Door Lock").With<DoorLock>(d => d.doorList = doors);

		// The board: a cube per room, above the corridor's far wall
		GameObject board = New("Tic Tac Toe");
		GameObject[] cubes = new GameObject[9];
		for (int i = 0; i < 9; i++) {
			int room = i + 1;
			cubes[i] = New("Test Cube " + room, i % 3 - 1, 8 - i / 3, 10, board).Box(0.5f, 0.5f, 0.5f).Look().With<TestCube>(c => c.realRoomNum = room);
		}
		board.With<TicTacToe>(t => {
			t.doorLock = doorLock.Get<DoorLock>(); t.lights = lights.Get<CRLights>(); t.classroom = classroom.Get<ClassroomTransport>(); t.cubes = cubes;
		});

		// The cafe: its door to the corridor turns the classroom on and locks the way back
		GameObject cafe = New("Cafe", 20, 0, -5);
		GameObject cafeDoor = Hinged("Cafe Door", 19.5f, -6, 0).With<Door>();
		GameObject outside = New("Outside Trigger Classroom").With<OutsideTriggerClassroom>(t => { t.hub = cafe; t.outside = New("Outside"); });
		Hinged("Classroom Entrance", 19.5f, -0.5f, 0).With<Door>().With<DoorOutsideClassroom>(d => {
			d.classroom = classroom; d.lights = lights; d.door = cafeDoor; d.ticTacToe = board; d.trigger = outside;
		});
		New("Classroom First Trigger", 20, 0.2f, 2).Box(3, 0.4f, 1, true).With<ClassroomFirstTrigger>(t => t.cafe = cafe);

		// Out on the roof, a fall ends the classroom
		New("Wind").Sound();
		New("Roof Trigger", 0, 6.2f, 30).Box(4, 0.4f, 4, true).With<OutsideTriggerRoof>(t => { t.corridor = corridor; t.CRLight = lights; });
		player.With<ClassroomDeath>(d => d.roof = roof);
	}
}
