using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;


/// <summary>
/// Component with empty Start and Update; it holds no state and has no per-frame work.
/// </summary>
public class LevelAchievements : MonoBehaviour
{

 
	// Use this for initialization
	void Start()
	{
	


	}

	// Update is called once per frame
	void Update()
	{
		  

	}





}
