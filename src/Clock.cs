/*
 * Times each question and keeps the score for a level made of several question scenes. When
 * firstInLevelCheck is 1, Start resets the score and plays a 3-2-1 countdown before starting the
 * timer; when it is 0, the timer starts at once. clockTimer ticks once per second while the panel
 * is hidden and updates calculateScore, the share of one question's credit still earned. OnDestroy
 * adds that share to the static score when the scene unloads. Question scenes reach the clock
 * through Insatance to read timerIsTimer and to call GiveFeedBack.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Clock : MonoBehaviour {
	public GameObject countDown;
	public Text Count;
	public AudioSource bip;
	public Text clock;
	public static float timerIs;
	public float timerIsTimer;
	public bool timerReset;
	public GameObject panel;
	/// <summary>
	/// score and numberOfGamesKeeper are static, so they carry over between the question scenes of
	/// one level.
	/// </summary>
	public static float score;
	public float calculateScore;
	public int numberOfGamesInLevel;
	public static int numberOfGamesKeeper;
	//score
	public Text coinsCount;
	public Text feedBackAnswer;
	private bool isFeedBackShown;
	private static Clock _Instance;
	public int firstInLevelCheck;
	/// <summary>
	/// Searches the scene on every access and returns null if no Clock exists.
	/// </summary>
	public static Clock Insatance{
		get{
			_Instance = FindObjectOfType<Clock>();
			return _Instance;
			                     
		}
		                     
	}
	
	
	
	public IEnumerator clockTimer(float timer){
		//set
		timer = 11f;
		timerIs = timer;
		panel.SetActive (false);
		//run
		while (timer > 0) {
			// While the panel is visible, the countdown and score freeze, but the loop still
			// redraws and waits each second.
			if(!panel.activeSelf){
				if(timerReset){
					timer = 11f;
					timerReset = false;
				}
				
				// The decrement comes before the display, so the first value shown is 10.
				timer --;
				if(timer >= 8f){
					// Example with numberOfGamesKeeper = 5: at 10, 9 or 8 seconds left a question
					// is worth 0.2; at 4 seconds it is (4/8)/5 = 0.1; at 0 it is 0.
					calculateScore = 1f / numberOfGamesKeeper;
				}
				if(timer < 8f){
					calculateScore = (timer / 8f) / numberOfGamesKeeper;
				}
			}
			
			
			clock.text = timer.ToString ();
			timerIsTimer = timer;
			//wait
			yield return new WaitForSeconds(1f);
		}
		
		timerIs = timer;
		// The panel is shown only when time ran out while it was still hidden.
		if (timer == 0 && !panel.activeSelf) {
			panel.SetActive(true);
		}
	}
	
	
	IEnumerator startCountDown(){
		countDown.SetActive (true);
		MusicManager.instance.StopMenuMusic();
		MusicManager.instance.StopInGameMusic();
		bip = GetComponent<AudioSource> ();
		Count.text = 3.ToString ();
		//play
		bip.Play ();
		yield return new WaitForSeconds (0.75f);
		Count.text = 2.ToString ();
		//play
		bip.Play ();
		yield return new WaitForSeconds (0.75f);
		Count.text = 1.ToString ();
		//play
		bip.Play ();
		yield return new WaitForSeconds (0.75f);
		MusicManager.instance.PlayInGameMusic ();
		countDown.SetActive (false);
		//start the clock
		StartCoroutine (clockTimer (11f));
		
	}
	
	void OnDestroy(){
		// Runs whenever the scene unloads, so calculateScore as of the last tick is banked through
		// PlayerPrefs into score, and the key is then cleared.
		PlayerPrefs.SetFloat("AddToScore",calculateScore + 0.000005f);
		PlayerPrefs.Save ();
		score += PlayerPrefs.GetFloat ("AddToScore");
		PlayerPrefs.SetFloat("AddToScore",0f);
	}
	
	// Use this for initialization
	void Start () {
		//Start Count down
		if (firstInLevelCheck == 1) {
			PlayerPrefs.SetFloat ("AddToScore",0f);
			PlayerPrefs.Save ();
			score = 0f;
			// numberOfGamesInLevel must be set before this Start runs; the question managers set
			// it in their Awake.
			numberOfGamesKeeper = numberOfGamesInLevel;
			StartCoroutine(startCountDown ());
		}
		//start the clock
		if (firstInLevelCheck == 0) {
			
			countDown.SetActive(false);
			StartCoroutine (clockTimer (11f)); 
		}

	}
	
	/// <summary>
	/// answerSpeed is the number of seconds left. The bands are 8 and up, 6 to under 8, 3 to under
	/// 6, and 2 or less. A value between 2 and 3 matches no band and leaves the previous text in
	/// place.
	/// </summary>
	public void GiveFeedBack(float answerSpeed){
		// The integer overload of Random.Range excludes its upper bound, so i is 0, 1 or 2.
		int i = Random.Range (0, 3);
		isFeedBackShown = true;


		if (answerSpeed >= 8) {
			if(i == 0)
			{
				feedBackAnswer.text = "Amazing!";
			}
			if(i == 1){
				feedBackAnswer.text = "Awesome!";

			}
			if(i == 2){
				feedBackAnswer.text = "Excellent!";
			}

		}

		if (answerSpeed < 8 && answerSpeed >= 6) {
			if(i == 0)
			{
				feedBackAnswer.text = "Nice!";
			}
			if(i == 1){
				feedBackAnswer.text = "Pretty Good!";
				
			}
			if(i == 2){
				feedBackAnswer.text = "Cool!";
			}
			
		}

		if (answerSpeed < 6 && answerSpeed >=3) {
			if(i == 0)
			{
				feedBackAnswer.text = "Meh..";
			}
			if(i == 1){
				feedBackAnswer.text = "Lame";
				
			}
			if(i == 2){
				feedBackAnswer.text = "Slow much?";
			}
			
		}

		if (answerSpeed <=2) {
			if(i == 0)
			{
				feedBackAnswer.text = "Seriously?";
			}
			if(i == 1){
				feedBackAnswer.text = "Yeah..no..";
				
			}
			if(i == 2){
				feedBackAnswer.text = "Ultra Lame";
			}
			
		}
	}

	void Update () {

		if (isFeedBackShown) {
			// The font grows by 2 every frame with no limit. Each scale axis grows by 0.1 per
			// frame until it passes 1.
			feedBackAnswer.fontSize += 2;
			if(feedBackAnswer.transform.localScale.x <= 1)
			{
				feedBackAnswer.transform.localScale += new Vector3(0.1f,0f,0f);
			}
			if(feedBackAnswer.transform.localScale.y <= 1)
			{
				feedBackAnswer.transform.localScale += new Vector3 (0f, 0.1f, 0f);
			}
		}

		// Refreshed every frame; GetInt returns 0 if Coins was never saved.
		coinsCount.text = PlayerPrefs.GetInt("Coins").ToString();

		if(panel.activeSelf){
			// Keeps the music stopped on every frame while the panel is up.
			MusicManager.instance.StopInGameMusic();
		}

		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				panel.SetActive(true);
			}
		}
	}


}
