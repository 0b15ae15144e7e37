/*
 * Hides a TextMesh's text at Start and, when the StartType message arrives, types it back one
 * character at a time, letterPause seconds apart.
 */
using UnityEngine;
using System.Collections;

public class TypeText : MonoBehaviour {

		private string message;
		public float letterPause = 0.025f;
		
		void Start () {
			message = gameObject.GetComponent<TextMesh>().text;
			gameObject.GetComponent<TextMesh>().text = string.Empty;
		}
			
		void StartType () {
			StartCoroutine(Type ());
		}

		IEnumerator Type () {
			foreach (char letter in message.ToCharArray()) {
				gameObject.GetComponent<TextMesh>().text += letter;
				yield return new WaitForSeconds (letterPause);
			
			}
		}
}
