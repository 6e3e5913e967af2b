/*
 * Controls the player character. FixedUpdate samples the ground and under-block sensors and sets
 * run speed from the arrow or A/D keys; Update reuses those samples for jumping and shooting.
 * Update also handles a debug free-move mode and the game-over check. A hit from an enemy or
 * hostile bullet costs one HP and starts a coroutine giving 1.5 seconds of invulnerability with a
 * yellow tint. At zero HP the body freezes, noScore becomes 0 so Score computes zero, and the
 * GameOver scene loads after 1.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Player : MonoBehaviour
{
    bool bulPos = true; //弾の向き

    Animator anim; //アニメーションの適用
    Rigidbody2D rb; //物理演算の適用

    /// <summary>
    /// Counts up while jamp is set and is reset to 0 once it passes 0.6 seconds.
    /// </summary>
    public float time; //ジャンプ時間
    bool onGround; //地面
    bool unBlock; //潜り込み防止
   
    public float jForce = 220; //ジャンプ力

    bool keyIsBlock;//一定の時間、キーを受け付けない
    System.TimeSpan blockTime = new System.TimeSpan(0, 0, 1); //一定の時間
    System.DateTime pressedKeyTime;//キー情報
    System.TimeSpan elapsedTime;

    public int playerHP = 3;

    bool gameOver; //ゲームオーバー状態
    bool jamp;

    bool muteki = false;

    /// <summary>
    /// Set by a four-key chord in Update and never cleared here; while set, the player is
    /// invulnerable and moves by stepping its position.
    /// </summary>
    bool db=false;

    public PlayerGround ground; //地面に接しているかを判定
    public UnderBlock unblock; //潜り込み防止

    public GameObject bullet; //弾用のアタッチ
    /// <summary>
    /// Each fired bullet adds one; Score subtracts 100 per shot.
    /// </summary>
    public int bulCount; //弾カウント
    public int noScore = 1;//ゲームオーバーでスコア消失

    /// <summary>
    /// Lets the game-over sound play once, although the HP check repeats every frame.
    /// </summary>
    int se = 0;

    /// <summary>
    /// Seconds of invulnerability and yellow tint after each hit.
    /// </summary>
    [SerializeField] private float flashInterval = 1.5f;

    public AudioClip bomb;
    public AudioClip shot;
    public AudioClip shot_miss;
    public AudioClip damage;
    AudioSource audioSource;

    /// <summary>
    /// Horizontal speed written straight into velocity x.
    /// </summary>
    public float speed;

    private SpriteRenderer sp;

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(muteki==false)
        {
            // Only trueBullet counts among the player's own bullets, so a shot must have collided
            // once before it can hurt the player.
            if (collision.gameObject.tag == "trueBullet" || collision.gameObject.tag == "EnemyBullet"||collision.gameObject.tag=="Enemy")
            {
                playerHP -= 1;
                audioSource.PlayOneShot(damage);
            
                StartCoroutine(_hit());
            }
        }  
    }


    IEnumerator _hit()
    {
        // muteki is set before the wait, so further contacts during the flash cause no more
        // damage.
        muteki = true;
        GetComponent<Renderer>().material.color = Color.yellow;
        yield return new WaitForSeconds(flashInterval);
        GetComponent<Renderer>().material.color = Color.white;
        muteki = false;
    }

    void Start()
    {
        // Resets HP and shot count and places the player at a fixed start point each time the
        // scene loads.
        playerHP = 3;
        bulCount = 0;
        anim = GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();
        transform.position = new Vector2(-8.2f, -3.5f);
        audioSource = GetComponent<AudioSource>();

        sp = GetComponent<SpriteRenderer>();

        GetComponent<Renderer>().material.color = Color.white;
    }
    private void FixedUpdate() //物理演算
    {
        if (gameOver == false)
        { //ゲームオーバーじゃ無ければ

            onGround = ground.OnGround(); //クラス(地面)参照
            unBlock = unblock.UnBlock(); //クラス(潜り込み防止)参照

            float playerSpeedX = 0;

            //移動
            if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D))
            {
                // An x scale of ±1 mirrors the sprite; bulPos records the facing for the bullet
                // spawn offset.
                transform.localScale = new Vector3(1, 1, 1);
                anim.SetBool("run", true);
                playerSpeedX = speed;
                bulPos = true;
            }
            else if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A))
            {
                transform.localScale = new Vector3(-1, 1, 1);
                anim.SetBool("run", true);
                playerSpeedX = -speed;
                bulPos = false;
            }
            else
            {
                anim.SetBool("run", false);
                playerSpeedX = 0;
            }

            // The current y velocity is kept, so gravity and jumps are unaffected by horizontal
            // input.
            rb.velocity = new Vector2(playerSpeedX, rb.velocity.y); //移動
        }
    }

    private void Update() //ジャンプ等
    {

        // All four keys must be held in the same frame.
        if(Input.GetKey("1") && Input.GetKey("5") && Input.GetKey("o") && Input.GetKey("c"))
        {
            db = true;
        }
        
        if(db == true)
        {
            muteki = true;
            // Zeroing y velocity every frame cancels falling, so the position changes only by 0.01
            // per frame for each held key.
            rb.velocity = new Vector2(rb.velocity.x, 0);
            Vector2 temp = transform.position;
            if (Input.GetKey("t"))
            {
                temp.x += 0.01f;
            }
            if (Input.GetKey("e"))
            {
                temp.x -= 0.01f;
            }
            if (Input.GetKey("4"))
            {
                temp.y += 0.01f;
            }
            if (Input.GetKey("r"))
            {
                temp.y -= 0.01f;
            }

            transform.position = temp;
        }

        if (keyIsBlock)
        {   //if（連続でキーを押していたら）
            // Measured with wall-clock DateTime, so the one-second lockout ignores Time.timeScale.
            // While locked, the early return skips jumping, shooting and the HP check below.
            elapsedTime = System.DateTime.Now - pressedKeyTime;
            if (elapsedTime > blockTime) //もし（押していたキー情報が１秒より長かったら） 
            {   //経過時間が1秒より長かったら
                keyIsBlock = false; //if（連続でキーを押していない）にする
            }
            else
            {
                return; //定数を超えていないので以下の処理を行わない
            }
        }
        if (gameOver == false)
        {   //ゲームオーバーでなければ
            if (onGround == true)
            {	//もし（地面に当たっていたら）
                anim.SetBool("JumpUp", false); //アニメーションをストップ
                // jamp stays true for 0.6 seconds after a jump, so another press in that window is
                // ignored even while onGround is still true.
                if ((Input.GetKeyDown("space") || Input.GetMouseButtonDown(1)) && jamp == false)
                {			//スペースを押したら
                    jamp = true;
                    rb.AddForce(Vector3.up * jForce); //上に跳ねる
                }
            }
            else
            {
                anim.SetBool("JumpUp", true); //ジャンプ適用
            }
            if (jamp == true)
            {
                time += Time.deltaTime; //時間を計測
            }
            // Example: at 60 frames per second, time passes 0.6 after about 36 frames and the jump
            // flag clears.
            if (time > 0.6f) //時間が0.6秒より長かったら
            {
                jamp = false; //ジャンプ状態を解除
                time = 0;
            }

            //弾の発射
            if (Input.GetMouseButtonDown(0))
            {         // 左クリックしたら
                // The lockout starts on every left click, including one that only plays the miss
                // sound.
                keyIsBlock = true; //押したキーを記憶する
                pressedKeyTime = System.DateTime.Now; //現在の時間を記憶する
                // unBlock is true while the under-block sensor overlaps ground; then no bullet
                // spawns.
                if (unBlock==false) //もし（潜り込んでいないなら）
                {
                    if (bulPos == true) //もし（向いている方向が右なら）
                    {
                        audioSource.PlayOneShot(shot);
                        // The spawn point is 0.4 toward the facing side and 1 up; the Bullet then
                        // aims itself at the mouse, not along the facing.
                        Instantiate(bullet, transform.position + new Vector3(0.4f, 1, 0), transform.rotation); //右に弾を出す
                        bulCount += 1;
                    }
                    else if (bulPos == false) //もし（向いている方向が左なら）
                    {
                        audioSource.PlayOneShot(shot);
                        Instantiate(bullet, transform.position + new Vector3(-0.4f, 1, 0), transform.rotation); //左に弾を出す
                        bulCount += 1;
                    }
                }
           
                else if(unBlock==true)
                {
                    audioSource.PlayOneShot(shot_miss);
                }
            }
        }

        //ゲームオーバー判定
        if (playerHP <= 0) //もし（残機が０以下なら）
        {
            gameOver = true; //ゲームオーバー状態にする
            rb.bodyType = RigidbodyType2D.Static; //動きを止める
            anim.SetBool("gameover", true); //ゲームオーバーアニメーションに変える
            if(se==0)
            {
                audioSource.PlayOneShot(bomb);
                se = 1;
            }
            // Score multiplies by this, so a value of 0 forces the score to zero.
            noScore = 0;
            // This is scheduled on each frame while HP stays at or below zero; the first call to
            // fire loads the scene.
            Invoke("GameOver",1.5f); //シーン移動
        }
        else if (playerHP > 0)
        {
            anim.SetBool("gameover", false); //残機が存在しているならもどる
        }
    }

    private void GameOver()
    {
        SceneManager.LoadScene("GameOver");
    }
}
