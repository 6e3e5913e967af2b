/*
 * A sensor that blocks shooting while it overlaps ground. Trigger callbacks set enter, stay and
 * exit flags for colliders tagged Ground or MoveStage, and UnBlock() folds them into a latched
 * result and clears them. Player polls UnBlock() once per FixedUpdate and refuses to spawn bullets
 * while it is true.
 */
using UnityEngine;

//潜り込みを防ぐ
public class UnderBlock : MonoBehaviour
{
    bool unBlock;
    bool unBlockStay;
    bool unBlockEnter;
    bool unBlockExit;

    public bool UnBlock()
    {
        if (unBlockEnter == true || unBlockStay == true) //もし（地面に触れていたら）
        {
            unBlock = true; //地面にいる判定
        }
        else if (unBlockExit == true) //もし（地面から出たら）
        {
            unBlock = false; //地面にいない判定
        }
        unBlockStay = false; //３つの状態をリセット
        unBlockEnter = false;
        unBlockExit = false;
        return unBlock; //地面判定
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag == "Ground" || collision.tag == "MoveStage") //地面レイヤーだったら
        {
            unBlockStay = true; //地面にいる
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Ground" || collision.tag == "MoveStage") //地面レイヤーだったら
        {
            unBlockEnter = true; //地面に入った
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Ground" || collision.tag == "MoveStage") //地面レイヤーだったら
        {
            unBlockExit = true; //地面から出た
        }
    }
}
