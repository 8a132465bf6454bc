/*
 * Signs the player into Google Play Games, loads the leaderboard and shows it both as UI rows and
 * as boards placed along the track. Scores come from one load and user names from a second load
 * fed by their IDs, and the code reads all of them by a shared index. Each row's picture arrives
 * through two chained downloads: a JSON lookup for the thumbnail URL, then the image itself. Once
 * the scores are parsed into distTarget, Update watches the run distance, and each time it reaches
 * a leaderboard score it moves the next board 50 units ahead of the hero and shows that player's
 * name and picture.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using System.Linq;
using LitJson;
using System.Collections;
using System.Collections.Generic;

public class LeaderBoardControll : MonoBehaviour
{
    // Login With Google Services
    private string leaderboard = "YOUR_LEADERBOARD_ID";
    /// <summary>
    /// Leaderboard rows; they are filled up to the shorter of each array's length and the number of
    /// loaded names.
    /// </summary>
    public Text[] UserNameText;
    public Text[] UserScoreText;
    public RawImage[] userProfileTexture;
    /// <summary>
    /// userId and uScore are filled together from one score load and uName from the profile load
    /// that follows; the row loops and BoardData read index i from all three.
    /// </summary>
    [HideInInspector]
    public List<string> userId = new List<string>();
    [HideInInspector]
    public List<int> uRank = new List<int>();
    [HideInInspector]
    public List<string> uScore = new List<string>();
    [HideInInspector]
    public List<string> uName = new List<string>();
    [HideInInspector]
    public List<string> dummy = new List<string>();
    public Text MyNameText;
    public Text MyScoreText;
    public Text MyRankText;
    public RawImage MyProfileTexture;
    public Text BoardNameText;
    public RawImage BoardProfileTexture2D;
    public Material[] BoardProfileTexture;
    public GameObject[] board;
    public GameObject board2D;
    /// <summary>
    /// Update cycles this through 0, 1, 2, 3, 4, 5, 0 and advances it before use, so the first
    /// board shown is board[1]; board and BoardProfileTexture need six entries.
    /// </summary>
    private int boardIndex;
    public bool gameScreen;
    private int distance;
    public static LeaderBoardControll instance;
    public GameObject Alert;
    /// <summary>
    /// Set once distTarget has been built; until then Update does nothing.
    /// </summary>
    private bool acessUpdate;
    /// <summary>
    /// Leaderboard scores as whole metres, in the same order as uScore.
    /// </summary>
    private int[] distTarget;
    /// <summary>
    /// Last distance that triggered a board, so the same metre does not trigger again on later
    /// frames.
    /// </summary>
    private int prevDist;

    /// <summary>
    /// Hides all boards and the alert, then fetches data at once if already signed in; otherwise it
    /// starts sign-in, which fetches on success.
    /// </summary>
    void Start()
    {
        instance = this;
        if (board.Length > 0)
        {
            for (int i = 0; i < board.Length; i++)
            {
                board[i].active = false;
            }
        }
        if (Alert)
        {
            Alert.active = false;
        }
        if (Social.localUser.authenticated)
        {
            fetchLbData();
        }
        else
        {
            SignIn();
        }

    }
    void Update()
    {
        if (acessUpdate && gameScreen)
        {
            // Matching is by exact integer metre, so a score of 150 triggers only if some frame's
            // distance truncates to 150, such as 150.4.
            distance = (int)GameAttribute.gameAttribute.distance;
            for (int i = 0; i < distTarget.Length; i++)
            {
                // When two scores are equal, only the first matches, because prevDist then blocks
                // the rest on that metre.
                if (distance == distTarget[i] && prevDist != distance)
                {
                    if (boardIndex == 0)
                    {
                        boardIndex = 1;
                    }
                    else if (boardIndex == 1)
                    {
                        boardIndex = 2;
                    }
                    else if (boardIndex == 2)
                    {
                        boardIndex = 3;
                    }
                    else if (boardIndex == 3)
                    {
                        boardIndex = 4;
                    }
                    else if (boardIndex == 4)
                    {
                        boardIndex = 5;
                    }
                    else
                    {
                        boardIndex = 0;
                    }
                    board[boardIndex].active = true;
                    prevDist = distance;
                    BoardData(i);
                    // Places the chosen board 50 units ahead of the hero along z.
                    board[boardIndex].transform.position = new Vector3(board[boardIndex].transform.position.x,board[boardIndex].transform.position.y,((Controller.instace.heroCurZ)+50f));
                }
            }
        }
    }
    public void SignIn()
    {
        // Activates the Play Games platform before authenticating.
        PlayGamesPlatform.Activate();
        StartCoroutine(signInData());
    }
    IEnumerator signInData()
    {
        // Success loads the leaderboard; each failure toggles Alert, so a second failure hides it
        // again.
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                fetchLbData();
            }
            else
            {
                if (Alert)
                {
                    if (!Alert.active)
                    {
                        Alert.active = true;
                    }
                    else
                    {
                        Alert.active = false;
                    }
                }
            }
        });
        yield return new WaitForSeconds(0f);
    }

    public void viewLeaderBorad(GameObject lb)
    {
        // Reports the saved best distance and opens the native leaderboard only if the report
        // succeeds; otherwise it shows lb. When not signed in it only starts sign-in, so the user
        // must ask again.
        if(Social.localUser.authenticated){
			fetchLbData();
			Social.ReportScore(GameData.LoadDistance(), leaderboard, (bool success) => {
				if (success) {
					((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard);
				} else {
					lb.active = true;
				}        
			});
		}
		else{
					SignIn();	
		}
    }

    IEnumerator fetchData()
    {
        // Rows come from the cached lists when all three hold entries; otherwise scores are loaded
        // fresh.
        if (uScore.Count > 0 && userId.Count > 0 && uName.Count > 0)
        {
            for (int i = 0; i < UserNameText.Length && i < uName.Count; i++)           
            {
                StartCoroutine(jsonParser(userId[i], i,false));
                UserNameText[i].text = uName[i];
                UserScoreText[i].text = uScore[i];      
            }
        }
        else
        {
            LoadScores();
        }
        yield return new WaitForSeconds(0f);
    }

    void LoadScores()
    {
        // Each load replaces the rows of the one before.
        Social.LoadScores(leaderboard, scores =>
        {
            uScore.Clear();
            userId.Clear();
            if (scores.Length > 0)
            {
                foreach (var score in scores)
                {
                    // Scores are kept as strings here and parsed back to ints in loadUserProfile.
                    uScore.Add("" + score.value);
                    userId.Add(score.userID);
                }
            }
            loadUser(userId.ToArray());
        });
        // The player's own profile loads in parallel, without waiting for the score callback.
        StartCoroutine("MyProfileData");
    }
 
    void fetchLbData()
    {
        StartCoroutine(fetchData());
    }
    // Call the function with your userIDs and the function to load the users
    void loadUser(string[] userIDs)
    {
        Social.LoadUsers(userIDs, loadUserProfile);
    }

    /// <summary>
    /// Rebuilds names, fills the rows and starts each row's picture download, then builds
    /// distTarget from every score, not only the shown rows, and enables Update. An empty
    /// leaderboard leaves acessUpdate as it was.
    /// </summary>
    void loadUserProfile(IUserProfile[] profiles)
    {
        uName.Clear();
        foreach (var profile in profiles)
        {
            uName.Add(profile.userName);
        }
        for (int i = 0; i < UserNameText.Length && i < uName.Count; i++)
        {
                StartCoroutine(jsonParser(userId[i], i,false));
                UserNameText[i].text = uName[i];
                UserScoreText[i].text = uScore[i];
        }
        if (uScore.Count > 0)
        {
            distTarget = new int[uScore.Count];
            for (int i = 0; i < uScore.Count; i++)
            {
                distTarget[i] = (int.Parse(uScore[i]));
            }
            acessUpdate = true;
        }

    }
    // Instantiate the Json paresr for Profile 
    IEnumerator jsonParser(string userId, int curIndex,bool board)
    {
        // The board that asks, as boardIndex moves on while the picture downloads.
        int boardAt = boardIndex;
        // Fetches the user's profile entry as JSON and reads the thumbnail URL at entry,
        // gphoto$thumbnail, $t; on a request error it only logs, and that picture stays as it was.
        string url = "http://picasaweb.google.com/data/entry/api/user/" + userId + "?alt=json";
        WWW www = new WWW(url);
        yield return www;
        if (www.error == null)
        {
            JsonData jsonData = JsonMapper.ToObject(www.data);
            string data = jsonData["entry"]["gphoto$thumbnail"]["$t"].ToString();
            StartCoroutine(LoadImage(data,curIndex,board,boardAt));
        }
        else
        {
            Debug.Log("ERROR: " + www.error);
        }
    }

    // get Profile Image and Star Display LeaderBoard
    IEnumerator LoadImage(string url,int curIndex,bool board,int boardAt)
    {
        // board selects where the picture goes: the 3D board material at boardAt and, for index 10
        // or below, the 2D banner too, whose timer starts only once the picture arrives; otherwise
        // the row image at curIndex.
        Texture2D texture = new Texture2D(100, 100);

       
        WWW www = new WWW(url);
        yield return www;
        www.LoadImageIntoTexture(texture);
        if(board){
			BoardProfileTexture[boardAt].mainTexture = texture;
			if (curIndex <= 10) {
				BoardProfileTexture2D.texture = texture;
				StartCoroutine("bestTargetText");
			}
        }else{
			userProfileTexture[curIndex].texture = texture;
        }
    } 
  
    // pull local user details
    IEnumerator MyProfileData()
    {
        // Player-centred, all-time public scores supply this player's score and rank, while name
        // and picture come from the signed-in account.
        PlayGamesPlatform.Instance.LoadScores(leaderboard, LeaderboardStart.PlayerCentered, 100, LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, data =>
        {
            MyScoreText.text = "" + data.PlayerScore.value;
            MyRankText.text = "" + data.PlayerScore.rank;
        });
        MyNameText.text = PlayGamesPlatform.Instance.GetUserDisplayName();
        Texture2D texture = new Texture2D(100, 100);
        WWW www = new WWW(PlayGamesPlatform.Instance.GetUserImageUrl());
        yield return www;
        www.LoadImageIntoTexture(texture);
        if (userProfileTexture != null)
        {
           MyProfileTexture.texture = texture;
        }
    }
    private void BoardData(int index)
    {
        // Name text is set only for index 10 or below, but the picture is fetched for any index.
        if (index <= 10)
        {
            BoardNameText.text = "You Reached " + uName[index];
        }
        StartCoroutine(jsonParser(userId[index], index,true));
    }
	private IEnumerator bestTargetText(){
		// Shows the 2D banner four seconds after its picture loads, for three seconds.
		yield return new WaitForSeconds(4f);
		board2D.active = true;
		yield return new WaitForSeconds(3f);
		board2D.active = false;
	}
    private void test(string userId)
    {
        string url = "http://picasaweb.google.com/data/entry/api/user/" + userId + "?alt=json";
        print("url "+url);
    }
}
