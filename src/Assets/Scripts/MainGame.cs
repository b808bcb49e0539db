/*
 * A hangman-style round built on Unity's immediate-mode GUI. Word and description pairs are read
 * from the Words text resource, and eleven letter tiles are spawned once. Each round, newWord
 * picks a random word, textures and tags the tiles it needs, and resets the counters. OnGUI
 * switches on gameState, and the alphabet window sends each guess to checkLetter. A hit turns
 * matching tiles, and a miss lights the next of five buzzers.
 */
using UnityEngine;
using System.Xml;
using System;

[System.Serializable]
public partial class MainGame : MonoBehaviour 
{
	public GUISkin kremalaGUI;
	public Texture[] grammaT = new Texture[24];
	public Transform letter;
	public Texture infoT;
	public Texture closeT;
	public Texture info;
	
	private int buzzer;
	private int letterFound;
	/// <summary>
	/// 0 shows the alphabet window, 1 shows the next-word button, and 2 shows the info image.
	/// </summary>
	private int gameState;
	private Transform[] gramma=new Transform[11];
	/// <summary>
	/// There is one flag per alphabet button, in the same order as the 24-letter list. A 1 hides
	/// that button until newWord clears it.
	/// </summary>
	private int[] pressed=new int[24];
	private Rect mainRect =new Rect(137, 30, 750, 290);
	private int i, j;
	private int thesi;
	private UnityScript.Lang.Array word = new UnityScript.Lang.Array();
	private UnityScript.Lang.Array desc = new UnityScript.Lang.Array();

	public void LoadWords () 
	{
		string xml = ((TextAsset)Resources.Load("Words")).text;
		
		XmlTextReader wordReader = null;
		
		try
		{
			wordReader = new XmlTextReader (new System.IO.StringReader (xml)); 			
			wordReader.XmlResolver = null;
			while(wordReader.Read()) 
			{ 
				// Each Object element adds its Word attribute to word and its text to desc, so the
				// two lists stay index-aligned.
				if(wordReader.IsStartElement("Object"))
				{
					word.Add(wordReader.GetAttribute("Word"));
					desc.Add(wordReader.ReadString());
				}
			} 
		}
		catch (Exception ex)
		{
			Debug.Log (ex);
		}
		finally
		{
			wordReader.Close();
		}
	}
	
	public void checkLetter (string let)
	{
		bool found=false;
		for(i = 0; i < 11; i ++)
		{
			if(gramma[i].active == true && gramma[i].tag == let)
			{
				gramma[i].audio.Play();
				gramma[i].animation.Play("rotateLetter");
				found=true;
				// This counts per matching tile, so a letter appearing twice adds 2. The round
				// ends when the count reaches the word length.
				letterFound+=1;
			}
		}
		if(!found)
			switchOnBuzzer();
		else
		{
			if( letterFound == ((string)word[thesi]).Length)
			{
				gameState=1;
			}
		}
	} 
	
	public void switchOnBuzzer()
	{
		buzzer+=1;
		// Buzzers are found by the names Buzzer1 to Buzzer5, and the fifth miss ends the round.
		GameObject.Find("Buzzer"+buzzer).audio.Play();
		GameObject.Find("Buzzer"+buzzer).renderer.material.color = new Color(0.5f, 0, 0);
		
		if(buzzer==5)
			gameState=1;
	}
	
	public void Start () 
	{
		float distance=0.0f;
		LoadWords();
	
		// Tiles are placed 3.6 units apart going left from x=18, so tile 0 sits at 18 and tile 10
		// at -18.
		for(i = 0; i < 11; i ++ , distance+=3.6f)
			gramma[i] = (Transform)Instantiate(letter, new Vector3(18-distance, 2.5f, 27), Quaternion.identity);
		newWord ();
		
		gameState = 0;
		buzzer = 0;
	}
	
	public void newWord ()
	{
		// thesi indexes both word and desc.
		thesi = new System.Random().Next(word.Count);
		string currentWord = (string)word[thesi];
		letterFound = 0;
		buzzer = 0;
		for(i = 0; i < 24; i ++)
			pressed[i] = 0;
		for(i = 0; i < 11; i ++)
		{
			gramma[i].animation.Stop();
			gramma[i].active = i < currentWord.Length;
			if(gramma[i].active)
			{
				gramma[i].tag = currentWord.Substring(i, 1);
				// The texture index is the letter's position in this alphabet string, so Γ gives
				// 2. grammaT must follow that order.
				gramma[i].renderer.material.mainTexture = grammaT["ΑΒΓΔΕΖΗΘΙΚΛΜΝΞΟΠΡΣΤΥΦΧΨΩ".IndexOf(currentWord[i])];
			}
		}
		for(i = 1; i < 6; i ++)
			GameObject.Find("Buzzer"+i).renderer.material.color = new Color(1, 1, 1);
	}
	
	public void Update () 
	{

	}
	
	public void MainWindow (int windowID) 
	{	
		int rowY=0;
		int elem=0;
		string[] letter={"Α","Β","Γ","Δ","Ε","Ζ","Η","Θ","Ι","Κ","Λ","Μ","Ν","Ξ","Ο","Π","Ρ","Σ","Τ","Υ","Φ","Χ","Ψ","Ω"};

		// Two rows of 12 buttons are drawn, with elem running from 0 to 23 across both rows. The
		// second row's j=3 gives elem 15, which is Π.
		for(i = 0; i < 2; i ++ , rowY+=60)
		{
			for(j = 0; j < 12; j ++ ,  elem++)
			{
				if(pressed[elem] == 0)
				{
					if (GUI.Button (new Rect(20 + (j*60),30+rowY,50,50),letter[elem]))
					{
						checkLetter(letter[elem]);
						pressed[elem]=1;
					}
				}	
			}
		}
		
	
		GUI.TextArea(new Rect(20, 160, 710,100), (string)desc[thesi]);
	}
	
	public void OnGUI () 
	{
		GUI.skin = kremalaGUI;
		switch(gameState)
		{
			case 0:
				mainRect = GUI.Window(0, mainRect, MainWindow, "");
				if (GUI.Button (new Rect(970,716,40,40),infoT))
				{
					gameState=2;
				}
				
				break;
			case 1:	
				if (GUI.Button (new Rect(392,370,240,70),"Επόμενη λέξη"))
				{
					gameState=0;
					newWord();
				}	
				break;
			case 2:
				GUI.DrawTexture(new Rect(212,40,600,600),info,ScaleMode.ScaleToFit);
				if (GUI.Button (new Rect(970,716,40,40),closeT))
				{
					gameState=0;
				}
				break;
		}
	}
}//end of class
