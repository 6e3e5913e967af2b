/*
 * Ground sensor for the player. Trigger callbacks set enter, stay and exit flags for colliders
 * tagged Ground or MoveStage, and OnGround() folds them into a latched result and clears them.
 * Player calls OnGround() once per FixedUpdate, so each result reflects contacts reported since
 * the previous call. With no new flags, the last result is kept.
 */
using UnityEngine;

//地面に触れているかチェック
public class PlayerGround : MonoBehaviour
{
    bool onGround;
    bool onGroundStay;
    bool onGroundEnter;
    bool onGroundExit;

    public bool OnGround()
    {
        if (onGroundEnter == true || onGroundStay == true) //もし（地面に触れていたら）
        {
            onGround = true; //地面にいる判定
        }
        else if (onGroundExit == true) //もし（地面から出たら）
        {
            onGround = false; //地面にいない判定
        }
        onGroundStay = false; //３つの状態をリセット
        onGroundEnter = false;
        onGroundExit = false;
        return onGround; //地面判定
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag == "Ground" || collision.tag == "MoveStage") //地面レイヤーだったら
        {
            onGroundStay = true; //地面にいる
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Ground" || collision.tag == "MoveStage") //地面レイヤーだったら
        {
            onGroundEnter = true; //地面に入った
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Ground" || collision.tag == "MoveStage") //地面レイヤーだったら
        {
            onGroundExit = true; //地面から出た
        }
    }
}
