using UnityEngine;

public class Movimento : MonoBehaviour
{
    //speed-----------------
    public float Speed, JumpForce;
    private Rigidbody2D rig;
    public bool pulando;
    private Animator anim;
    public float horizontalInput;
    public bool pulei;
    public GameObject teleport, teleport_camera, camera, test, test2, Player;
    void Start()
    {
        //parte de codigo que pega atribuições----------
        rig = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        // Layers 9 and 11 never collide with each other from here on, for every object in the
        // scene.
        Physics2D.IgnoreLayerCollision(9,11);

    }
    
    /// <summary>
    /// Horizontal movement moves the transform directly rather than setting velocity, so only
    /// jumping goes through the Rigidbody.
    /// </summary>
    void FixedUpdate() {
        Vector3 movement = new Vector3 (Input.GetAxisRaw("Horizontal"), 0,0);
        transform.position += movement * Time.deltaTime * Speed;
    }

    // Update is called once per frame
    void Update()
    {   
        // Jump runs before VerifVelocity, so a jump started this frame sets pulei first and is not
        // mistaken for a fall.
        Jump();
        VerifVelocity();
        //ANIAÇÃO DADD-----------------
        
        float horizontal = Input.GetAxisRaw("Horizontal");
        anim.SetBool("Andando", horizontal != 0f);
        
        // The 0.01 dead zone keeps the last facing when there is no input; 180 degrees about Y
        // mirrors the sprite to face left.
        if (horizontal > 0.01f)
            transform.rotation = Speed > 0 ? Quaternion.Euler(0, 0, 0)  : Quaternion.identity;
        else if (horizontal < -0.01f)
            transform.rotation = Speed > 0 ? Quaternion.Euler(0,180,0) : Quaternion.identity;
        anim.SetFloat("yVelocity", rig.velocity.y);


        //Teste de teleport----
        if (Input.GetKeyDown(KeyCode.R)){
            gameObject.transform.position = teleport.transform.position;
            camera.transform.position = teleport_camera.transform.position;
            test.SetActive(true);
            test2.SetActive(true);
        }
    }
    void Move(){
        
    }
    void Jump() {//Codigo do jump
            // pulando blocks a second jump until a "pulavel" platform is touched again.
            if (Input.GetKeyDown(KeyCode.W) && pulando == false) {
                rig.AddForce(new Vector2(0, JumpForce), ForceMode2D.Impulse);
                pulando = true;
                anim.SetBool("Pulando", true); 
                pulei = true;
            }
    }
    void OnCollisionEnter2D(Collision2D collision) {
            // Landing on a "pulavel" object is the only thing that clears pulando and pulei.
            if(collision.gameObject.tag == "pulavel") {//Pulavel é meu objeto/tag da plataforma que eu quero
                pulando = false;
                anim.SetBool("Pulando", false);
                pulei = false;
            }

       //Quando o collider do pai entra em contato com as plataformas pulaveis, ela passa a receber a tag pulavel e o player poderá pular e usar a animation idle
    }
    void OnCollisionExit2D(Collision2D collision) {
        if(collision.gameObject.tag == "pulavel") {
            VerifVelocity();
        }
       //Quando o collider do pai entra desencosta das plataformas pulaveis, ele já não pode mais pular até ser encostado em outra plataforma
    }
    /// <summary>
    /// Walking off an edge without jumping: once falling faster than 3 units per second, the player
    /// counts as airborne, so jumping is blocked and the jump animation plays.
    /// </summary>
    void VerifVelocity(){
        if(rig.velocity.y < -3 && pulei == false){
            pulando = true;
            anim.SetBool("Pulando", true);
        }
       
    }
}
