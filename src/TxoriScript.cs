/*
 * Runs a tap-to-fly game. The game starts paused, and holding A or touching pushes the bird up. A
 * frame counter is the score, and leaving the screen band or touching a trigger ends the run.
 * gameover freezes time, rearranges the texts into a game-over layout and saves a new best to
 * Score.txt, which Start creates if needed and reads first. An ad is loaded on start and shown on
 * every fifth game over; a static counter keeps that count across scene reloads.
 */
using UnityEngine;
using System.IO;
using System;

public class TxoriScript : MonoBehaviour {

	public Vector2 velocidad = new Vector2 (30,30);
	/// <summary>
	/// Counts frames played, not seconds, so the score depends on frame rate.
	/// </summary>
	public int cronometro;
	/// <summary>
	/// Read once when the component is created; layout and the out-of-bounds test use these values.
	/// </summary>
	int altodepantalla = Screen.height;
	int anchodepantalla = Screen.width;
	/// <summary>
	/// 0 while the run is live; raised by each game over.
	/// </summary>
	private int lose;
	public GUIText crono;
	public GUIText replay;
	public GUIText play;
	public GUIText highScoreText;
	public GUITexture fondoHighScore;
	public GUITexture fingertap;
	private string filename;
	private string highscore;
	public string path;
	public int scorefromscript;
	public AudioSource txorisound;
	public Sprite pedos;
	public Sprite culonormal;
	private SpriteRenderer	spriteRenderer;
	
	//layout
	private float posicionXReplay;
	private float posicionYReplay;
	private float posicionXPlay;
	private float posicionYPlay;
	private float posicionXhighScoreText;
	private float posicionYhighScoreText;
	private float posicionXfondoHighScore;
	private float posicionYfondoHighScore;
	private int ScaleHeight;
	private int ScaleWidth;
	private float posicionXcrono;
	private float posicionYcrono;
	
	private float posicionXfingertap;
	private float posicionYfingertap;
	
	
	/// <summary>
	/// Static, so the count survives the scene reload that restarts the run.
	/// </summary>
	static int  contadorpubli=0 ;
	
	void Start () {

		//lleva start Wrapper con la funcion load Ad es llamada cuando el scripts se activa, y cargar  el anuncio
		StartApp.StartAppWrapper.loadAd ();
		insertcoin ();

		// Kept so Update can swap between the two sprites.
		spriteRenderer = renderer as SpriteRenderer;

		//posicion layout
		float posicionXcrono = 0;
		float posicionYcrono = altodepantalla/1.3F;
		
		posicionXfondoHighScore = 0;
		posicionYfondoHighScore = altodepantalla/1.3F;
		
		ScaleHeight=altodepantalla/4;
		ScaleWidth=anchodepantalla/5;

		posicionXfingertap = -(Screen.width)/4;
		posicionYfingertap = -(Screen.height)/3;
		fingertap.pixelInset = new Rect (posicionXfingertap, posicionYfingertap, ScaleHeight, ScaleWidth); //aqui se cambian
		fondoHighScore.pixelInset = new Rect (posicionXfondoHighScore, posicionYfondoHighScore, ScaleHeight, ScaleWidth); //aqui se cambian
		
		//layoutinlazion
		crono.pixelOffset = new Vector2 (posicionXcrono, posicionYcrono);
		crono.fontSize = anchodepantalla/15;
		lose = 0; //iniciamos el perder como 0
		// The game starts frozen; the first press in Update sets timeScale back to 1.
		Time.timeScale = 0;
		// The file must exist before GetScore opens it.
		CrearArchivoScore ();
		GetScore ();
	}
	
	// Update is called once per frame
	void Update () {

	if (Input.GetKeyDown(KeyCode.Escape)) {
					Application.Quit ();
		}
		
		// Holding the key or any touch counts on every frame, so holding keeps the bird rising.
		if (Input.GetKey (KeyCode.A) || Input.touchCount > 0) 
		{
			play.text=string.Empty;
			// After a game over, time stays frozen, so a press only reaches the restart check
			// below.
			if (lose == 0)
				Time.timeScale=1;
			spriteRenderer.sprite= pedos;
			
			// After a game over, the next new touch reloads the scene, which restarts the run; one still
			// held from the run leaves the game-over screen up.
			if (lose>0 && (Input.GetKeyDown (KeyCode.A) || Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Began))
			{
				Application.LoadLevel("5");

			}



			//al pulsar la tecla A la velocidad en el eje Y pasa a 15
			rigidbody2D.velocity = new Vector2 (0,15);
			// The sound starts only when it is not already playing, so holding does not restart it
			// each frame.
			if (!txorisound.isPlaying)
				txorisound.Play();
			
			posicionXfingertap = 0;
			posicionYfingertap = altodepantalla/1.3F;
			fingertap.pixelInset = new Rect (posicionXfingertap, posicionYfingertap, ScaleHeight, ScaleWidth);
		}
		
		else
		{
			
			spriteRenderer.sprite=culonormal;   
		}
		// Counts only while the run is live and unpaused, so the score stops at game over.
		if (lose == 0 && Time.timeScale == 1)//controla es crono
			cronometro ++;
		
		crono.text = cronometro.ToString();
		
		// Bounds example: on a 900-pixel-tall screen the limit is 900/90 = 10 world units above or
		// below zero.
		if(lose == 0 && (gameObject.transform.position.y<-(altodepantalla/90)|| gameObject.transform.position.y >altodepantalla/90))
			{
				gameover();
					
			}
		
	}
	/// <summary>
	/// Touching any trigger ends the run.
	/// </summary>
	void OnTriggerEnter2D (Collider2D colision)
	{
		
	gameover();
		
	}
	
	
	/// <summary>
	/// posicionXPlay and posicionYPlay are not assigned anywhere, so the prompt's offset is (0,0).
	/// </summary>
	void insertcoin(){
		play.pixelOffset= new Vector2 (posicionXPlay,posicionYPlay);
		play.fontSize=anchodepantalla/18;
		play.text="Tap to Fly";
		}
	
	void gameover(){

		Time.timeScale = 0;
		contadorpubli++;
		
		// The counter reaches 5 on the fifth game over since the last ad; the ad is shown and the
		// count starts again.
		if (contadorpubli>4)
		{
			StartApp.StartAppWrapper.showAd();//primer anuncio interticer
			contadorpubli=0;
		}
		
		lose++;
		replay.text="Tap to fly again";
		highScoreText.text = scorefromscript.ToString();
		
		posicionXReplay = -(Screen.width)/40;
		posicionYReplay = -(Screen.height)/3;
		replay.pixelOffset = new Vector2 (posicionXReplay, posicionYReplay);
		replay.fontSize = anchodepantalla / 15;
		
		// Game-over position for the score text; it is applied below.
		posicionXcrono = Screen.width/7;
		posicionYcrono = Screen.height/3;
		
		posicionXhighScoreText = -(Screen.width)/20;
		posicionYhighScoreText = Screen.height/230;
		highScoreText.pixelOffset = new Vector2 (posicionXhighScoreText, posicionYhighScoreText);
		highScoreText.fontSize = anchodepantalla/20;
		
		// Centered full-screen background: on a 1080x1920 screen the inset starts at (-540,-960)
		// and is 1080 wide and 1920 tall.
		posicionXfondoHighScore = -(Screen.width/2);
		posicionYfondoHighScore = -(Screen.height/2);
		ScaleHeight = Screen.width;
		ScaleWidth = Screen.height;
		fondoHighScore.pixelInset = new Rect (posicionXfondoHighScore, posicionYfondoHighScore, ScaleHeight, ScaleWidth);
		
		crono.pixelOffset = new Vector2 (posicionXcrono, posicionYcrono);
		crono.fontSize = anchodepantalla/20;

		posicionXfingertap = 0;
		posicionYfingertap = altodepantalla/1.3F;
		fingertap.pixelInset = new Rect (posicionXfingertap, posicionYfingertap, ScaleHeight, ScaleWidth);
		
		// The comparison is strict, so a tie with the best stays black and is not saved.
		if (cronometro>scorefromscript)
		{
			
			highScoreText.color = Color.green;
			crono .color = Color.green;
			// scorefromscript keeps the old best; the new value is read back when the scene
			// reloads and Start runs.
			guardarScore ();
		}
		
		else {
			
			highScoreText.color=Color.black;
			crono.color=Color.black;
		}
		
	}
	
	/// <summary>
	/// A missing Score.txt in the persistent data folder is created with 0 as its only line.
	/// </summary>
	void CrearArchivoScore(){
		
		filename = "/Score.txt";
		path = Application.persistentDataPath + filename;
		
		if (!File.Exists(path)){
			StreamWriter sw = new StreamWriter (path);
			sw.WriteLine(0);
			sw.Close();
		}
		
	}
	
	/// <summary>
	/// An unparsable first line falls back to 0, and the reader is closed in every case.
	/// </summary>
	void GetScore(){
		
		StreamReader sr = new StreamReader (path);
		
		try{
			scorefromscript = Convert.ToInt32(sr.ReadLine());
		}
		catch {
			scorefromscript=0;
		}finally {
			sr.Close();
		}
	}
	/// <summary>
	/// Overwrites the file so the current score is its only line.
	/// </summary>
	void guardarScore(){
		
		StreamWriter sw = new StreamWriter (path);
		sw.WriteLine(cronometro);
		sw.Close ();
	}
	
}
