/*
 * Moves the player with a 2D rigidbody, drives its walk animation, and saves or restores its
 * position, day, map and inventory. Update (raw axes, skipped while the static dialogue flag is
 * set) and the Input System's OnMove both write direction. FixedUpdate reduces direction to its
 * dominant axis, sets the velocity, and steps the body through MovePlayer only when a cast along
 * the way hits nothing. SavePLayer records which map camera is active and hands off to SaveSystem;
 * LoadPLayer reads the save back through Loadfile and reactivates that map's camera.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Threading;


public class Player : MonoBehaviour
{
    public float speed = 91f;
    public float radius = 0.5f;
    public float jumpForce = 7f;
    public float jumpTime = 0.3f;

    public Rigidbody2D rb;
    public Vector2 direction;
    public Transform legs;
    public LayerMask ground;
    public Animator animator;
    private float _temp;
    private bool _onTheGround;
    public static bool dialogue;
    public static bool load;
    public static bool save;
    public static string map;
    public ContactFilter2D movementFilter;
    public float moveSpeed = 1f;
    public float collisionOffset = 0.05f;
    List<RaycastHit2D> castCollisions = new List<RaycastHit2D>();

    // Reference Maps
    public GameObject Welcome_Menu;
    public GameObject Desert_Cam;
    public GameObject Forest_Camera;
    public GameObject House_Camera;
    public GameObject Tent_Cam;
    public GameObject Village_Camera;
    void Start()
    {   
        save = load = false;
        _temp = jumpTime;
        // Replaces any Animator assigned in the inspector with the one on this object.
        animator = GetComponent<Animator>();
        
    }

    void Update() {
        if (dialogue == false) {
            direction = new Vector2(Input.GetAxisRaw("Horizontal"), Input.GetAxisRaw("Vertical"));
        }
    }
    void FixedUpdate()
    {   
        
       
        // An exact tie keeps only the vertical axis: (1,1) becomes (0,1).
        if (Mathf.Abs(direction.x) > Mathf.Abs(direction.y)) {
            direction.y = 0;
        } else {
            direction.x = 0;
        }
        rb.velocity = new Vector2(direction.x * speed, direction.y * speed);
        

        
        if (direction != Vector2.zero) {
            // Check for potential collisions
            bool success = MovePlayer(direction);
            // If movement not successful, try to move along x axis (horizontal)
            if (!success) {
                // Since direction is already axis-aligned, each fallback is either the same vector
                // or zero; for example, (1,0) is tried as (1,0), then (1,0), then (0,0).
                success = MovePlayer(new Vector2(direction.x, 0));
                if (!success) {
                    success = MovePlayer(new Vector2(0, direction.y));
                }
            }
            // isMoving follows whether any attempt actually moved the body, not merely whether
            // there was input.
            animator.SetBool("isMoving", success);
        }
        else {
            animator.SetBool("isMoving", false);
        }
        
    }
    public bool MovePlayer(Vector2 direction) {
        // Check for potential collisions
        Debug.Log(direction);
        // Casts the body's colliders one step plus collisionOffset ahead; only the hit count is
        // used. With moveSpeed 1 and a 0.02 s fixed step, the cast reaches 0.07 while the move is
        // 0.02.
        int count = rb.Cast(
            direction,
            movementFilter,
            castCollisions,
            moveSpeed * Time.fixedDeltaTime + collisionOffset
        );
        // If no collision, move the player
        if (count == 0) {
            
            Vector2 moveVector = direction * moveSpeed * Time.fixedDeltaTime;
            rb.MovePosition(rb.position + moveVector);
            return true;
        } 
        else {
            return false;
        }
    }
    // Computre for the InputValue of the Player Movement
    public void OnMove(UnityEngine.InputSystem.InputValue value) {
        direction = value.Get<Vector2>();
        if (direction != Vector2.zero) {
            // Facing is written only for non-zero input, so the animator keeps the last direction
            // after release.
            animator.SetFloat("XInput",direction.x);
            animator.SetFloat("YInput",direction.y);
        }
    }
    // Save File
    public void SavePLayer() {
        Debug.Log("Save bro");
        // The first active camera in this order wins; if none of these four is active, map becomes
        // "tent" whether or not Tent_Cam is on.
        if (Desert_Cam.activeSelf == true) {
            map = "desert";
        }
        else if (Village_Camera.activeSelf == true) {
            map = "village";
        }
        else if (Forest_Camera.activeSelf == true) {
            map = "forest";
        }
        else if (House_Camera.activeSelf == true) {
            map = "house";
        }
        else {
            map = "tent";
        }

        // Blocks the calling thread for one second before the write.
        Thread.Sleep(1000);
        Debug.Log("save1");
        Debug.Log(map);


        // The PlayerData constructor reads Player.map, DayManager.dayx, Inventory.itemids and this
        // transform's position, so map has to be set before this call.
        SaveSystem.SaveGameData(this);
    }


    // Load File
    public void LoadPLayer() {
        Thread.Sleep(1000);
        // Returns null when no save file exists; then nothing is loaded.
        PlayerData data = Loadfile.LoadGameData();
        if (data == null) {
            return;
        }

        Inventory.itemids = data.itemids;
        
        

        // Load position
        transform.position = new Vector2(data.position[0], data.position[1]);
        // Load day
        Debug.Log(data.map);
        // Setting dayx alone switches no day script; DayManager acts only once bed is also true.
        DayManager.dayx = data.day;
        map = data.map;
        // Disable the start up menu
        Welcome_Menu.SetActive(false);
        Debug.Log("xero");
        // A map value that matches none of the five names leaves every camera off.
        Desert_Cam.SetActive(false);
        Forest_Camera.SetActive(false);
        House_Camera.SetActive(false);
        Tent_Cam.SetActive(false);
        if (map == "desert") {
            Desert_Cam.SetActive(true);
        }
        if (map == "forest") {
            Forest_Camera.SetActive(true);
        }
        if (map == "house") {
            House_Camera.SetActive(true);
        }
        if (map == "tent") {
            Tent_Cam.SetActive(true);        
        }
        // Every map camera is switched off first, and only the saved map's camera back on.
        Village_Camera.SetActive(false);
        if (map == "village") {
            Village_Camera.SetActive(true);
        }
        
        
        load = false;
    }
}
