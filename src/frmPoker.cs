/*
 * Runs a five-card poker game in a Windows Forms window, with the dealer playing against the
 * player. When the form loads, a 52-card deck is built as an array of face and suit strings. Each
 * click on the dealer button draws ten distinct cards and shows their images. The first five cards
 * go to the dealer and the last five to the player. Each hand is ranked from 0 to 6 by a chain of
 * face and suit comparisons, and each side's rank is added to a running score that lasts as long
 * as the form does.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace FinalProject
{
	/// <summary>
	/// Acts as both the main window and the program entry point. The deck, the current deal and
	/// both running scores are instance fields, so they are shared by the load handler and the deal
	/// handler.
	/// </summary>
	public class frmPoker : System.Windows.Forms.Form
	{
		
		#region " Windows Form Designer generated code "
		
		/// <summary>
		/// Load is subscribed before InitializeComponent, so the deck is filled in when the form is
		/// first shown, not while it is being constructed.
		/// </summary>
		public frmPoker() : base()
		{
			// frmPoker_Load must run before the first deal, because until then every deck entry
			// holds null face and suit strings.
			this.Load += frmPoker_Load;
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			
			//Add any initialization after the InitializeComponent() call
			
		}
		
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// Disposes the component container only on an explicit Dispose call, not from a
			// finalizer. The null check covers a form whose container was never created.
			if (disposing) {
				if ( (components != null) ) {
					components.Dispose();
				}
			}
			// Always runs last, whatever disposing is, so the base Form releases its window and
			// controls after the container.
			base.Dispose(disposing);
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Each event-wiring property follows the same pattern. The setter removes the handler from
		/// the old control before storing the new one and attaching it there. Because
		/// InitializeComponent assigns through these properties, every control gets its handler
		/// from this setter, and replacing a control never leaves two subscriptions.
		/// </summary>
		private System.Windows.Forms.Button _btnDealer;
		internal virtual System.Windows.Forms.Button btnDealer {
			get {
				return _btnDealer;
			}
			set {
				if (_btnDealer != null) {
					_btnDealer.Click -= btnDealer_Click;
				}
				_btnDealer = value;
				if (_btnDealer != null) {
					_btnDealer.Click += btnDealer_Click;
				}
			}
		}
		
		private System.Windows.Forms.Label _lblInstructions2;
		internal virtual System.Windows.Forms.Label lblInstructions2 {
			get {
				return _lblInstructions2;
			}
			set {
				_lblInstructions2 = value;
			}
		}
		
		private System.Windows.Forms.Label _lblInstructions;
		internal virtual System.Windows.Forms.Label lblInstructions {
			get {
				return _lblInstructions;
			}
			set {
				_lblInstructions = value;
			}
		}
		
		/// <summary>
		/// Clicking this button runs btnStop_Click, which disposes the form.
		/// </summary>
		private System.Windows.Forms.Button _btnStop;
		internal virtual System.Windows.Forms.Button btnStop {
			get {
				return _btnStop;
			}
			set {
				if (_btnStop != null) {
					_btnStop.Click -= btnStop_Click;
				}
				_btnStop = value;
				if (_btnStop != null) {
					_btnStop.Click += btnStop_Click;
				}
			}
		}
		
		/// <summary>
		/// The setter attaches lblDealerPokerValue_Click in the same way as the dealer button's
		/// property, but that handler is empty.
		/// </summary>
		private System.Windows.Forms.Label _lblDealerPokerValue;
		internal virtual System.Windows.Forms.Label lblDealerPokerValue {
			get {
				return _lblDealerPokerValue;
			}
			set {
				if (_lblDealerPokerValue != null) {
					_lblDealerPokerValue.Click -= lblDealerPokerValue_Click;
				}
				_lblDealerPokerValue = value;
				if (_lblDealerPokerValue != null) {
					_lblDealerPokerValue.Click += lblDealerPokerValue_Click;
				}
			}
		}
		
		private System.Windows.Forms.Label _lblPlayerPokerValue;
		internal virtual System.Windows.Forms.Label lblPlayerPokerValue {
			get {
				return _lblPlayerPokerValue;
			}
			set {
				_lblPlayerPokerValue = value;
			}
		}
		
		/// <summary>
		/// All ten card picture boxes start with a designer image. Each deal replaces it with a
		/// file from the images folder.
		/// </summary>
		private System.Windows.Forms.PictureBox _pbxDealerCard5;
		internal virtual System.Windows.Forms.PictureBox pbxDealerCard5 {
			get {
				return _pbxDealerCard5;
			}
			set {
				_pbxDealerCard5 = value;
			}
		}
		
		/// <summary>
		/// The only picture box property that wires a click handler. The handler it wires has an
		/// empty body.
		/// </summary>
		private System.Windows.Forms.PictureBox _pbxDealerCard2;
		internal virtual System.Windows.Forms.PictureBox pbxDealerCard2 {
			get {
				return _pbxDealerCard2;
			}
			set {
				if (_pbxDealerCard2 != null) {
					_pbxDealerCard2.Click -= pbxDealerCard2_Click;
				}
				_pbxDealerCard2 = value;
				if (_pbxDealerCard2 != null) {
					_pbxDealerCard2.Click += pbxDealerCard2_Click;
				}
			}
		}
		
		private System.Windows.Forms.PictureBox _pbxDealerCard3;
		internal virtual System.Windows.Forms.PictureBox pbxDealerCard3 {
			get {
				return _pbxDealerCard3;
			}
			set {
				_pbxDealerCard3 = value;
			}
		}
		
		private System.Windows.Forms.PictureBox _pbxDealerCard4;
		internal virtual System.Windows.Forms.PictureBox pbxDealerCard4 {
			get {
				return _pbxDealerCard4;
			}
			set {
				_pbxDealerCard4 = value;
			}
		}
		
		private System.Windows.Forms.PictureBox _pbxDealerCard1;
		internal virtual System.Windows.Forms.PictureBox pbxDealerCard1 {
			get {
				return _pbxDealerCard1;
			}
			set {
				_pbxDealerCard1 = value;
			}
		}
		
		private System.Windows.Forms.PictureBox _pbxPlayerCard1;
		internal virtual System.Windows.Forms.PictureBox pbxPlayerCard1 {
			get {
				return _pbxPlayerCard1;
			}
			set {
				_pbxPlayerCard1 = value;
			}
		}
		
		private System.Windows.Forms.PictureBox _pbxPlayerCard2;
		internal virtual System.Windows.Forms.PictureBox pbxPlayerCard2 {
			get {
				return _pbxPlayerCard2;
			}
			set {
				_pbxPlayerCard2 = value;
			}
		}
		
		private System.Windows.Forms.PictureBox _pbxPlayerCard3;
		internal virtual System.Windows.Forms.PictureBox pbxPlayerCard3 {
			get {
				return _pbxPlayerCard3;
			}
			set {
				_pbxPlayerCard3 = value;
			}
		}
		
		private System.Windows.Forms.PictureBox _pbxPlayerCard4;
		internal virtual System.Windows.Forms.PictureBox pbxPlayerCard4 {
			get {
				return _pbxPlayerCard4;
			}
			set {
				_pbxPlayerCard4 = value;
			}
		}
		
		private System.Windows.Forms.PictureBox _pbxPlayerCard5;
		internal virtual System.Windows.Forms.PictureBox pbxPlayerCard5 {
			get {
				return _pbxPlayerCard5;
			}
			set {
				_pbxPlayerCard5 = value;
			}
		}
		
		/// <summary>
		/// The two score labels show the outcome word for the round and the running total. They are
		/// written together at the end of each deal.
		/// </summary>
		private System.Windows.Forms.Label _lblDealerScore;
		internal virtual System.Windows.Forms.Label lblDealerScore {
			get {
				return _lblDealerScore;
			}
			set {
				_lblDealerScore = value;
			}
		}
		
		private System.Windows.Forms.Label _lblPlayerScore;
		internal virtual System.Windows.Forms.Label lblPlayerScore {
			get {
				return _lblPlayerScore;
			}
			set {
				_lblPlayerScore = value;
			}
		}
		
		private System.Windows.Forms.Label _lblInstructions3;
		internal virtual System.Windows.Forms.Label lblInstructions3 {
			get {
				return _lblInstructions3;
			}
			set {
				_lblInstructions3 = value;
			}
		}
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPoker));
			this.btnDealer = new System.Windows.Forms.Button();
			this.lblInstructions2 = new System.Windows.Forms.Label();
			this.lblInstructions = new System.Windows.Forms.Label();
			this.btnStop = new System.Windows.Forms.Button();
			this.lblDealerPokerValue = new System.Windows.Forms.Label();
			this.pbxDealerCard5 = new System.Windows.Forms.PictureBox();
			this.pbxDealerCard2 = new System.Windows.Forms.PictureBox();
			this.pbxDealerCard3 = new System.Windows.Forms.PictureBox();
			this.pbxDealerCard4 = new System.Windows.Forms.PictureBox();
			this.pbxDealerCard1 = new System.Windows.Forms.PictureBox();
			this.pbxPlayerCard1 = new System.Windows.Forms.PictureBox();
			this.pbxPlayerCard2 = new System.Windows.Forms.PictureBox();
			this.pbxPlayerCard3 = new System.Windows.Forms.PictureBox();
			this.pbxPlayerCard4 = new System.Windows.Forms.PictureBox();
			this.pbxPlayerCard5 = new System.Windows.Forms.PictureBox();
			this.lblPlayerPokerValue = new System.Windows.Forms.Label();
			this.lblDealerScore = new System.Windows.Forms.Label();
			this.lblPlayerScore = new System.Windows.Forms.Label();
			this.lblInstructions3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//btnDealer
			//
			this.btnDealer.Image = (System.Drawing.Image)resources.GetObject("btnDealer.Image");
			this.btnDealer.Location = new System.Drawing.Point(8, 176);
			this.btnDealer.Name = "btnDealer";
			this.btnDealer.Size = new System.Drawing.Size(192, 216);
			this.btnDealer.TabIndex = 0;
			//
			//lblInstructions2
			//
			this.lblInstructions2.BackColor = System.Drawing.Color.Transparent;
			this.lblInstructions2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblInstructions2.ForeColor = System.Drawing.Color.White;
			this.lblInstructions2.Location = new System.Drawing.Point(296, 32);
			this.lblInstructions2.Name = "lblInstructions2";
			this.lblInstructions2.Size = new System.Drawing.Size(216, 16);
			this.lblInstructions2.TabIndex = 1;
			this.lblInstructions2.Text = "Click on the dealer to play.";
			//
			//lblInstructions
			//
			this.lblInstructions.BackColor = System.Drawing.Color.Transparent;
			this.lblInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblInstructions.ForeColor = System.Drawing.Color.White;
			this.lblInstructions.Location = new System.Drawing.Point(296, 8);
			this.lblInstructions.Name = "lblInstructions";
			this.lblInstructions.TabIndex = 2;
			this.lblInstructions.Text = "Instructions";
			//
			//btnStop
			//
			this.btnStop.BackColor = System.Drawing.Color.DarkGray;
			this.btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.btnStop.Location = new System.Drawing.Point(456, 416);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(144, 23);
			this.btnStop.TabIndex = 3;
			this.btnStop.Text = "Leaving Las Vegas";
			//
			//lblDealerPokerValue
			//
			this.lblDealerPokerValue.BackColor = System.Drawing.Color.Transparent;
			this.lblDealerPokerValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblDealerPokerValue.ForeColor = System.Drawing.Color.Red;
			this.lblDealerPokerValue.Location = new System.Drawing.Point(216, 80);
			this.lblDealerPokerValue.Name = "lblDealerPokerValue";
			this.lblDealerPokerValue.Size = new System.Drawing.Size(376, 23);
			this.lblDealerPokerValue.TabIndex = 4;
			this.lblDealerPokerValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//pbxDealerCard5
			//
			this.pbxDealerCard5.Image = (System.Drawing.Image)resources.GetObject("pbxDealerCard5.Image");
			this.pbxDealerCard5.Location = new System.Drawing.Point(528, 144);
			this.pbxDealerCard5.Name = "pbxDealerCard5";
			this.pbxDealerCard5.Size = new System.Drawing.Size(72, 96);
			this.pbxDealerCard5.TabIndex = 8;
			this.pbxDealerCard5.TabStop = false;
			//
			//pbxDealerCard2
			//
			this.pbxDealerCard2.Image = (System.Drawing.Image)resources.GetObject("pbxDealerCard2.Image");
			this.pbxDealerCard2.Location = new System.Drawing.Point(288, 144);
			this.pbxDealerCard2.Name = "pbxDealerCard2";
			this.pbxDealerCard2.Size = new System.Drawing.Size(72, 96);
			this.pbxDealerCard2.TabIndex = 9;
			this.pbxDealerCard2.TabStop = false;
			//
			//pbxDealerCard3
			//
			this.pbxDealerCard3.Image = (System.Drawing.Image)resources.GetObject("pbxDealerCard3.Image");
			this.pbxDealerCard3.Location = new System.Drawing.Point(368, 144);
			this.pbxDealerCard3.Name = "pbxDealerCard3";
			this.pbxDealerCard3.Size = new System.Drawing.Size(72, 96);
			this.pbxDealerCard3.TabIndex = 10;
			this.pbxDealerCard3.TabStop = false;
			//
			//pbxDealerCard4
			//
			this.pbxDealerCard4.Image = (System.Drawing.Image)resources.GetObject("pbxDealerCard4.Image");
			this.pbxDealerCard4.Location = new System.Drawing.Point(448, 144);
			this.pbxDealerCard4.Name = "pbxDealerCard4";
			this.pbxDealerCard4.Size = new System.Drawing.Size(72, 96);
			this.pbxDealerCard4.TabIndex = 11;
			this.pbxDealerCard4.TabStop = false;
			//
			//pbxDealerCard1
			//
			this.pbxDealerCard1.Image = (System.Drawing.Image)resources.GetObject("pbxDealerCard1.Image");
			this.pbxDealerCard1.Location = new System.Drawing.Point(208, 144);
			this.pbxDealerCard1.Name = "pbxDealerCard1";
			this.pbxDealerCard1.Size = new System.Drawing.Size(72, 96);
			this.pbxDealerCard1.TabIndex = 12;
			this.pbxDealerCard1.TabStop = false;
			//
			//pbxPlayerCard1
			//
			this.pbxPlayerCard1.Image = (System.Drawing.Image)resources.GetObject("pbxPlayerCard1.Image");
			this.pbxPlayerCard1.Location = new System.Drawing.Point(208, 248);
			this.pbxPlayerCard1.Name = "pbxPlayerCard1";
			this.pbxPlayerCard1.Size = new System.Drawing.Size(72, 96);
			this.pbxPlayerCard1.TabIndex = 13;
			this.pbxPlayerCard1.TabStop = false;
			//
			//pbxPlayerCard2
			//
			this.pbxPlayerCard2.Image = (System.Drawing.Image)resources.GetObject("pbxPlayerCard2.Image");
			this.pbxPlayerCard2.Location = new System.Drawing.Point(288, 248);
			this.pbxPlayerCard2.Name = "pbxPlayerCard2";
			this.pbxPlayerCard2.Size = new System.Drawing.Size(72, 96);
			this.pbxPlayerCard2.TabIndex = 14;
			this.pbxPlayerCard2.TabStop = false;
			//
			//pbxPlayerCard3
			//
			this.pbxPlayerCard3.Image = (System.Drawing.Image)resources.GetObject("pbxPlayerCard3.Image");
			this.pbxPlayerCard3.Location = new System.Drawing.Point(368, 248);
			this.pbxPlayerCard3.Name = "pbxPlayerCard3";
			this.pbxPlayerCard3.Size = new System.Drawing.Size(72, 96);
			this.pbxPlayerCard3.TabIndex = 15;
			this.pbxPlayerCard3.TabStop = false;
			//
			//pbxPlayerCard4
			//
			this.pbxPlayerCard4.Image = (System.Drawing.Image)resources.GetObject("pbxPlayerCard4.Image");
			this.pbxPlayerCard4.Location = new System.Drawing.Point(448, 248);
			this.pbxPlayerCard4.Name = "pbxPlayerCard4";
			this.pbxPlayerCard4.Size = new System.Drawing.Size(72, 96);
			this.pbxPlayerCard4.TabIndex = 16;
			this.pbxPlayerCard4.TabStop = false;
			//
			//pbxPlayerCard5
			//
			this.pbxPlayerCard5.Image = (System.Drawing.Image)resources.GetObject("pbxPlayerCard5.Image");
			this.pbxPlayerCard5.Location = new System.Drawing.Point(528, 248);
			this.pbxPlayerCard5.Name = "pbxPlayerCard5";
			this.pbxPlayerCard5.Size = new System.Drawing.Size(72, 96);
			this.pbxPlayerCard5.TabIndex = 17;
			this.pbxPlayerCard5.TabStop = false;
			//
			//lblPlayerPokerValue
			//
			this.lblPlayerPokerValue.BackColor = System.Drawing.Color.Transparent;
			this.lblPlayerPokerValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblPlayerPokerValue.ForeColor = System.Drawing.Color.Red;
			this.lblPlayerPokerValue.Location = new System.Drawing.Point(216, 352);
			this.lblPlayerPokerValue.Name = "lblPlayerPokerValue";
			this.lblPlayerPokerValue.Size = new System.Drawing.Size(376, 23);
			this.lblPlayerPokerValue.TabIndex = 18;
			this.lblPlayerPokerValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//lblDealerScore
			//
			this.lblDealerScore.BackColor = System.Drawing.Color.Transparent;
			this.lblDealerScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblDealerScore.ForeColor = System.Drawing.Color.Red;
			this.lblDealerScore.Location = new System.Drawing.Point(216, 112);
			this.lblDealerScore.Name = "lblDealerScore";
			this.lblDealerScore.Size = new System.Drawing.Size(376, 23);
			this.lblDealerScore.TabIndex = 19;
			this.lblDealerScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//lblPlayerScore
			//
			this.lblPlayerScore.BackColor = System.Drawing.Color.Transparent;
			this.lblPlayerScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblPlayerScore.ForeColor = System.Drawing.Color.Red;
			this.lblPlayerScore.Location = new System.Drawing.Point(216, 384);
			this.lblPlayerScore.Name = "lblPlayerScore";
			this.lblPlayerScore.Size = new System.Drawing.Size(376, 23);
			this.lblPlayerScore.TabIndex = 20;
			this.lblPlayerScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//lblInstructions3
			//
			this.lblInstructions3.BackColor = System.Drawing.Color.Transparent;
			this.lblInstructions3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblInstructions3.ForeColor = System.Drawing.Color.White;
			this.lblInstructions3.Location = new System.Drawing.Point(296, 56);
			this.lblInstructions3.Name = "lblInstructions3";
			this.lblInstructions3.Size = new System.Drawing.Size(240, 23);
			this.lblInstructions3.TabIndex = 21;
			this.lblInstructions3.Text = "Click on Leaving Las Vegas to exit.";
			//
			//frmPoker
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
			this.ClientSize = new System.Drawing.Size(608, 446);
			this.Controls.Add(this.lblInstructions3);
			this.Controls.Add(this.lblPlayerScore);
			this.Controls.Add(this.lblDealerScore);
			this.Controls.Add(this.lblPlayerPokerValue);
			this.Controls.Add(this.pbxPlayerCard5);
			this.Controls.Add(this.pbxPlayerCard4);
			this.Controls.Add(this.pbxPlayerCard3);
			this.Controls.Add(this.pbxPlayerCard2);
			this.Controls.Add(this.pbxPlayerCard1);
			this.Controls.Add(this.pbxDealerCard1);
			this.Controls.Add(this.pbxDealerCard4);
			this.Controls.Add(this.pbxDealerCard3);
			this.Controls.Add(this.pbxDealerCard2);
			this.Controls.Add(this.pbxDealerCard5);
			this.Controls.Add(this.lblDealerPokerValue);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.lblInstructions);
			this.Controls.Add(this.lblInstructions2);
			this.Controls.Add(this.btnDealer);
			this.Name = "frmPoker";
			this.Text = "VB Poker";
			this.ResumeLayout(false);
		}
		
		#endregion
		
		/// <summary>
		/// A value type, so array elements are copied when read. The deal handler therefore writes
		/// to hand[index] directly instead of assigning to a foreach variable.
		/// </summary>
		public struct Card {
			public string face;
			public string suit;
		}
		
		/// <summary>
		/// Both totals start at 0 as field defaults. They are never reset, so they grow over every
		/// round until the form is disposed.
		/// </summary>
		private int totalDealerScore;
		private int totalPlayerScore;
		/// <summary>
		/// Indexed as suit block times 13 plus face position: Hearts 0–12, Diamonds 13–25, Clubs
		/// 26–38, Spades 39–51. The same index names the card's image file.
		/// </summary>
		private Card[] deck = new Card[52];
		/// <summary>
		/// Ten slots: 0–4 are the dealer's hand and 5–9 are the player's hand, matching the picks
		/// array in the deal handler.
		/// </summary>
		private Card[] hand = new Card[10];
		
		/// <summary>
		/// Windows Forms needs the single-threaded apartment on its UI thread, which is why the
		/// attribute is on the entry point.
		/// </summary>
		[STAThread]public static void Main()
		{
			// Blocks until the form's window is destroyed. Disposing the form from btnStop_Click
			// destroys it and ends the run loop.
			Application.Run(new frmPoker());
		}
		
		/// <summary>
		/// Fills all 52 deck entries. Suits are set first, in four blocks of 13, and faces are set
		/// second, through a stride of 13.
		/// </summary>
		private void frmPoker_Load(System.Object sender, System.EventArgs e)
		{
			// Each face's position here, from 0 to 12, is the card's offset inside its suit block.
			string[] faces = {
				"Ace",
				"Two",
				"Three",
				"Four",
				"Five",
				"Six",
				"Seven",
				"Eight",
				"Nine",
				"Ten",
				"Jack",
				"Queen",
				"King"
			};
			
			
			
			// Enumerable.Range(start, count) yields count indexes starting at start, so each loop
			// covers exactly one 13-card block.
			foreach (var ndx in Enumerable.Range(0, 13)) {
				deck[ndx].suit = "Hearts";
			}
			
			foreach (var ndx in Enumerable.Range(13, 13)) {
				deck[ndx].suit = "Diamonds";
			}
			
			foreach (var ndx in Enumerable.Range(26, 13)) {
				deck[ndx].suit = "Clubs";
			}
			
			foreach (var ndx in Enumerable.Range(39, 13)) {
				deck[ndx].suit = "Spades";
			}
			
			var faceIndex = 0;
			// Writes each face once into every suit block. For example, faceIndex 1 ("Two") sets
			// deck[1], deck[14], deck[27] and deck[40]: the Two of Hearts, Diamonds, Clubs and
			// Spades.
			foreach (var face in faces) {
				deck[faceIndex].face = face;
				deck[faceIndex + 13].face = face;
				deck[faceIndex + 26].face = face;
				deck[faceIndex + 39].face = face;
				faceIndex += 1;
			}
			
		}
		
		/// <summary>
		/// Deals, displays, ranks and scores one round. The deal must come before ranking, because
		/// ranking reads only hand, and the image loads read picks.
		/// </summary>
		private void btnDealer_Click(System.Object sender, System.EventArgs e)
		{
			int index;
			int pick;
			int[] picks = new int[10];
			int dealerRank;
			int playerRank;
			// A new Random is created on every click and seeded by the system when constructed.
			System.Random random = new System.Random();
			// The offset of the player's first card in hand. The player's tests use PlayerMin
			// through PlayerMin + 4, which is slots 5–9.
			const int PlayerMin = 5;
			// Draws all ten cards, then redraws the whole deal if any two picks are equal. The
			// loop condition checks all 45 pairs, so the loop ends only when all ten deck indexes
			// are distinct. That is also why no two cards in hand can share both face and suit.
			do {
				index = 0;
				// Loops once for each of hand's ten slots. The loop variable is never read, and
				// index selects the slot instead.
				foreach (Card h in hand) {
					// The upper bound is exclusive, so pick ranges from 0 to 51, covering every
					// deck index.
					pick = random.Next(0, 52);
					picks[index] = pick;
					hand[index].face = deck[pick].face;
					hand[index].suit = deck[pick].suit;
					index = index + 1;
				}
				
			} while (picks[0] == picks[1] | picks[0] == picks[2] | picks[0] == picks[3] | picks[0] == picks[4] | picks[0] == picks[5] | picks[0] == picks[6] | picks[0] == picks[7] | picks[0] == picks[8] | picks[0] == picks[9] | picks[1] == picks[2] | picks[1] == picks[3] | picks[1] == picks[4] | picks[1] == picks[5] | picks[1] == picks[6] | picks[1] == picks[7] | picks[1] == picks[8] | picks[1] == picks[9] | picks[2] == picks[3] | picks[2] == picks[4] | picks[2] == picks[5] | picks[2] == picks[6] | picks[2] == picks[7] | picks[2] == picks[8] | picks[2] == picks[9] | picks[3] == picks[4] | picks[3] == picks[5] | picks[3] == picks[6] | picks[3] == picks[7] | picks[3] == picks[8] | picks[3] == picks[9] | picks[4] == picks[5] | picks[4] == picks[6] | picks[4] == picks[7] | picks[4] == picks[8] | picks[4] == picks[9] | picks[5] == picks[6] | picks[5] == picks[7] | picks[5] == picks[8] | picks[5] == picks[9] | picks[6] == picks[7] | picks[6] == picks[8] | picks[6] == picks[9] | picks[7] == picks[8] | picks[7] == picks[9] | picks[8] == picks[9]);
			// Loads each card image from images/<deck index>.gif under the startup folder, for
			// example images/27.gif for Clubs, Two. Image.FromFile throws if the file is absent or
			// unreadable, and the click handler then stops before any rank or score is shown.
			// Slots 0–4 fill the dealer's row and 5–9 the player's row.
			pbxDealerCard1.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "/images/" + picks[0] + ".gif");
			pbxDealerCard2.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "/images/" + picks[1] + ".gif");
			pbxDealerCard3.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "/images/" + picks[2] + ".gif");
			pbxDealerCard4.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "/images/" + picks[3] + ".gif");
			pbxDealerCard5.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "/images/" + picks[4] + ".gif");
			pbxPlayerCard1.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "/images/" + picks[5] + ".gif");
			pbxPlayerCard2.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "/images/" + picks[6] + ".gif");
			pbxPlayerCard3.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "/images/" + picks[7] + ".gif");
			pbxPlayerCard4.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "/images/" + picks[8] + ".gif");
			pbxPlayerCard5.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "/images/" + picks[9] + ".gif");
			// The rank tests run from highest to lowest, and the first match wins. The order
			// matters below flush: a four-of-a-kind also satisfies the three-of-a-kind, two-pair
			// and one-pair tests, and a full house satisfies the three-of-a-kind and two-pair
			// tests. Flush needs all five suits equal to card 0. Because the cards are distinct, a
			// flush always has five different faces, so it never competes with the face-based
			// ranks.
			if (hand[0].suit == hand[1].suit & hand[0].suit == hand[2].suit & hand[0].suit == hand[3].suit & hand[0].suit == hand[4].suit) {
				lblDealerPokerValue.Text = "Dealer has a Flush";
				// 6 is the highest rank this code assigns. The comparison at the end relies only
				// on the numeric order of these values.
				dealerRank = 6;
			} else if (hand[0].face == hand[1].face & hand[0].face == hand[2].face & hand[0].face == hand[3].face | hand[0].face == hand[2].face & hand[0].face == hand[3].face & hand[0].face == hand[4].face | hand[0].face == hand[1].face & hand[0].face == hand[3].face & hand[0].face == hand[4].face | hand[0].face == hand[1].face & hand[0].face == hand[2].face & hand[0].face == hand[4].face | hand[1].face == hand[2].face & hand[1].face == hand[3].face & hand[1].face == hand[4].face) {
				// The condition has five terms, one for each way of leaving out one of the five
				// cards and requiring the other four faces to match.
				lblDealerPokerValue.Text = "Dealer has Four-of-a-kind";
				dealerRank = 5;
			} else if (hand[0].face == hand[1].face & hand[0].face == hand[2].face & hand[3].face == hand[4].face | hand[0].face == hand[2].face & hand[0].face == hand[3].face & hand[1].face == hand[4].face | hand[0].face == hand[3].face & hand[0].face == hand[4].face & hand[1].face == hand[2].face | hand[0].face == hand[1].face & hand[0].face == hand[3].face & hand[2].face == hand[4].face | hand[0].face == hand[1].face & hand[0].face == hand[4].face & hand[2].face == hand[3].face | hand[0].face == hand[2].face & hand[0].face == hand[4].face & hand[1].face == hand[3].face | hand[1].face == hand[2].face & hand[1].face == hand[3].face & hand[0].face == hand[4].face | hand[1].face == hand[2].face & hand[1].face == hand[4].face & hand[0].face == hand[3].face | hand[1].face == hand[3].face & hand[1].face == hand[4].face & hand[0].face == hand[2].face | hand[2].face == hand[3].face & hand[2].face == hand[4].face & hand[0].face == hand[1].face) {
				// Ten terms, each requiring three cards to share a face and the two remaining
				// cards to match each other. Four-of-a-kind has already been caught above, so the
				// pair here has a different face from the triple.
				lblDealerPokerValue.Text = "Dealer has a Full House";
				dealerRank = 4;
			} else if (hand[0].face == hand[1].face & hand[0].face == hand[2].face | hand[0].face == hand[2].face & hand[0].face == hand[3].face | hand[0].face == hand[3].face & hand[0].face == hand[4].face | hand[0].face == hand[1].face & hand[0].face == hand[3].face | hand[0].face == hand[1].face & hand[0].face == hand[4].face | hand[0].face == hand[2].face & hand[0].face == hand[4].face | hand[1].face == hand[2].face & hand[1].face == hand[3].face | hand[1].face == hand[2].face & hand[1].face == hand[4].face | hand[1].face == hand[3].face & hand[1].face == hand[4].face | hand[2].face == hand[3].face & hand[2].face == hand[4].face) {
				// Ten terms, one for each three-card subset. A full house or four-of-a-kind would
				// also match, which is why this test comes after them.
				lblDealerPokerValue.Text = "Dealer has Three-of-a-kind";
				dealerRank = 3;
			} else if (hand[0].face == hand[1].face & hand[2].face == hand[3].face | hand[0].face == hand[1].face & hand[2].face == hand[4].face | hand[0].face == hand[1].face & hand[3].face == hand[4].face | hand[0].face == hand[2].face & hand[1].face == hand[3].face | hand[0].face == hand[2].face & hand[1].face == hand[4].face | hand[0].face == hand[2].face & hand[3].face == hand[4].face | hand[0].face == hand[3].face & hand[1].face == hand[2].face | hand[0].face == hand[3].face & hand[1].face == hand[4].face | hand[0].face == hand[3].face & hand[2].face == hand[4].face | hand[0].face == hand[4].face & hand[1].face == hand[2].face | hand[0].face == hand[4].face & hand[1].face == hand[3].face | hand[0].face == hand[4].face & hand[2].face == hand[3].face | hand[1].face == hand[2].face & hand[0].face == hand[3].face | hand[1].face == hand[2].face & hand[0].face == hand[4].face | hand[1].face == hand[2].face & hand[3].face == hand[4].face | hand[1].face == hand[3].face & hand[0].face == hand[2].face | hand[1].face == hand[3].face & hand[0].face == hand[4].face | hand[1].face == hand[3].face & hand[2].face == hand[4].face | hand[1].face == hand[4].face & hand[0].face == hand[2].face | hand[1].face == hand[4].face & hand[0].face == hand[3].face | hand[1].face == hand[4].face & hand[2].face == hand[3].face | hand[2].face == hand[3].face & hand[0].face == hand[1].face | hand[2].face == hand[3].face & hand[0].face == hand[4].face | hand[2].face == hand[3].face & hand[1].face == hand[4].face | hand[2].face == hand[4].face & hand[0].face == hand[1].face | hand[2].face == hand[4].face & hand[0].face == hand[3].face | hand[2].face == hand[4].face & hand[1].face == hand[3].face | hand[3].face == hand[4].face & hand[0].face == hand[1].face | hand[3].face == hand[4].face & hand[0].face == hand[2].face | hand[3].face == hand[4].face & hand[1].face == hand[2].face) {
				// Thirty terms cover every way of forming two pairs from disjoint cards. Each
				// split appears twice, so only fifteen are distinct. For example, faces K,K,7,7,3
				// satisfy hand[0]==hand[1] & hand[2]==hand[3].
				lblDealerPokerValue.Text = "Dealer has Two Pair";
				dealerRank = 2;
			} else if (hand[0].face == hand[1].face | hand[0].face == hand[2].face | hand[0].face == hand[3].face | hand[0].face == hand[4].face | hand[1].face == hand[2].face | hand[1].face == hand[3].face | hand[1].face == hand[4].face | hand[2].face == hand[3].face | hand[2].face == hand[4].face | hand[3].face == hand[4].face) {
				// Ten terms, one for each pair of cards. This branch is reached only when every
				// higher test has failed, so exactly one pair of faces matches.
				lblDealerPokerValue.Text = "Dealer has One Pair";
				dealerRank = 1;
			} else {
				// Reached when all five faces differ and not all suits match.
				lblDealerPokerValue.Text = "Dealer is Bust";
				dealerRank = 0;
			}
			// Repeats the dealer's test chain term for term on slots 5–9 by adding PlayerMin to
			// each index, so both hands are judged by the same rules and rank numbers.
			if (hand[PlayerMin].suit == hand[PlayerMin + 1].suit & hand[PlayerMin].suit == hand[PlayerMin + 2].suit & hand[PlayerMin].suit == hand[PlayerMin + 3].suit & hand[PlayerMin].suit == hand[PlayerMin + 4].suit) {
				lblPlayerPokerValue.Text = "Player has a Flush";
				playerRank = 6;
			} else if (hand[PlayerMin].face == hand[PlayerMin + 1].face & hand[PlayerMin].face == hand[PlayerMin + 2].face & hand[PlayerMin].face == hand[PlayerMin + 3].face | hand[PlayerMin].face == hand[PlayerMin + 2].face & hand[PlayerMin].face == hand[PlayerMin + 3].face & hand[PlayerMin].face == hand[PlayerMin + 4].face | hand[PlayerMin].face == hand[PlayerMin + 1].face & hand[PlayerMin].face == hand[PlayerMin + 3].face & hand[PlayerMin].face == hand[PlayerMin + 4].face | hand[PlayerMin].face == hand[PlayerMin + 1].face & hand[PlayerMin].face == hand[PlayerMin + 2].face & hand[PlayerMin].face == hand[PlayerMin + 4].face | hand[PlayerMin + 1].face == hand[PlayerMin + 2].face & hand[PlayerMin + 1].face == hand[PlayerMin + 3].face & hand[PlayerMin + 1].face == hand[PlayerMin + 4].face) {
				lblPlayerPokerValue.Text = "Player has Four-of-a-kind";
				playerRank = 5;
			} else if (hand[PlayerMin].face == hand[PlayerMin + 1].face & hand[PlayerMin].face == hand[PlayerMin + 2].face & hand[PlayerMin + 3].face == hand[PlayerMin + 4].face | hand[PlayerMin].face == hand[PlayerMin + 2].face & hand[PlayerMin].face == hand[PlayerMin + 3].face & hand[PlayerMin + 1].face == hand[PlayerMin + 4].face | hand[PlayerMin].face == hand[PlayerMin + 3].face & hand[PlayerMin].face == hand[PlayerMin + 4].face & hand[PlayerMin + 1].face == hand[PlayerMin + 2].face | hand[PlayerMin].face == hand[PlayerMin + 1].face & hand[PlayerMin].face == hand[PlayerMin + 3].face & hand[PlayerMin + 2].face == hand[PlayerMin + 4].face | hand[PlayerMin].face == hand[PlayerMin + 1].face & hand[PlayerMin].face == hand[PlayerMin + 4].face & hand[PlayerMin + 2].face == hand[PlayerMin + 3].face | hand[PlayerMin].face == hand[PlayerMin + 2].face & hand[PlayerMin].face == hand[PlayerMin + 4].face & hand[PlayerMin + 1].face == hand[PlayerMin + 3].face | hand[PlayerMin + 1].face == hand[PlayerMin + 2].face & hand[PlayerMin + 1].face == hand[PlayerMin + 3].face & hand[PlayerMin].face == hand[PlayerMin + 4].face | hand[PlayerMin + 1].face == hand[PlayerMin + 2].face & hand[PlayerMin + 1].face == hand[PlayerMin + 4].face & hand[PlayerMin].face == hand[PlayerMin + 3].face | hand[PlayerMin + 1].face == hand[PlayerMin + 3].face & hand[PlayerMin + 1].face == hand[PlayerMin + 4].face & hand[PlayerMin].face == hand[PlayerMin + 2].face | hand[PlayerMin + 2].face == hand[PlayerMin + 3].face & hand[PlayerMin + 2].face == hand[PlayerMin + 4].face & hand[PlayerMin].face == hand[PlayerMin + 1].face) {
				lblPlayerPokerValue.Text = "Player has a Full House";
				playerRank = 4;
			} else if (hand[PlayerMin].face == hand[PlayerMin + 1].face & hand[PlayerMin].face == hand[PlayerMin + 2].face | hand[PlayerMin].face == hand[PlayerMin + 2].face & hand[PlayerMin].face == hand[PlayerMin + 3].face | hand[PlayerMin].face == hand[PlayerMin + 3].face & hand[PlayerMin].face == hand[PlayerMin + 4].face | hand[PlayerMin].face == hand[PlayerMin + 1].face & hand[PlayerMin].face == hand[PlayerMin + 3].face | hand[PlayerMin].face == hand[PlayerMin + 1].face & hand[PlayerMin].face == hand[PlayerMin + 4].face | hand[PlayerMin].face == hand[PlayerMin + 2].face & hand[PlayerMin].face == hand[PlayerMin + 4].face | hand[PlayerMin + 1].face == hand[PlayerMin + 2].face & hand[PlayerMin + 1].face == hand[PlayerMin + 3].face | hand[PlayerMin + 1].face == hand[PlayerMin + 2].face & hand[PlayerMin + 1].face == hand[PlayerMin + 4].face | hand[PlayerMin + 1].face == hand[PlayerMin + 3].face & hand[PlayerMin + 1].face == hand[PlayerMin + 4].face | hand[PlayerMin + 2].face == hand[PlayerMin + 3].face & hand[PlayerMin + 2].face == hand[PlayerMin + 4].face) {
				lblPlayerPokerValue.Text = "Player has Three-of-a-kind";
				playerRank = 3;
			} else if (hand[PlayerMin].face == hand[PlayerMin + 1].face & hand[PlayerMin + 2].face == hand[PlayerMin + 3].face | hand[PlayerMin].face == hand[PlayerMin + 1].face & hand[PlayerMin + 2].face == hand[PlayerMin + 4].face | hand[PlayerMin].face == hand[PlayerMin + 1].face & hand[PlayerMin + 3].face == hand[PlayerMin + 4].face | hand[PlayerMin].face == hand[PlayerMin + 2].face & hand[PlayerMin + 1].face == hand[PlayerMin + 3].face | hand[PlayerMin].face == hand[PlayerMin + 2].face & hand[PlayerMin + 1].face == hand[PlayerMin + 4].face | hand[PlayerMin].face == hand[PlayerMin + 2].face & hand[PlayerMin + 3].face == hand[PlayerMin + 4].face | hand[PlayerMin].face == hand[PlayerMin + 3].face & hand[PlayerMin + 1].face == hand[PlayerMin + 2].face | hand[PlayerMin].face == hand[PlayerMin + 3].face & hand[PlayerMin + 1].face == hand[PlayerMin + 4].face | hand[PlayerMin].face == hand[PlayerMin + 3].face & hand[PlayerMin + 2].face == hand[PlayerMin + 4].face | hand[PlayerMin].face == hand[PlayerMin + 4].face & hand[PlayerMin + 1].face == hand[PlayerMin + 2].face | hand[PlayerMin].face == hand[PlayerMin + 4].face & hand[PlayerMin + 1].face == hand[PlayerMin + 3].face | hand[PlayerMin].face == hand[PlayerMin + 4].face & hand[PlayerMin + 2].face == hand[PlayerMin + 3].face | hand[PlayerMin + 1].face == hand[PlayerMin + 2].face & hand[PlayerMin].face == hand[PlayerMin + 3].face | hand[PlayerMin + 1].face == hand[PlayerMin + 2].face & hand[PlayerMin].face == hand[PlayerMin + 4].face | hand[PlayerMin + 1].face == hand[PlayerMin + 2].face & hand[PlayerMin + 3].face == hand[PlayerMin + 4].face | hand[PlayerMin + 1].face == hand[PlayerMin + 3].face & hand[PlayerMin].face == hand[PlayerMin + 2].face | hand[PlayerMin + 1].face == hand[PlayerMin + 3].face & hand[PlayerMin].face == hand[PlayerMin + 4].face | hand[PlayerMin + 1].face == hand[PlayerMin + 3].face & hand[PlayerMin + 2].face == hand[PlayerMin + 4].face | hand[PlayerMin + 1].face == hand[PlayerMin + 4].face & hand[PlayerMin].face == hand[PlayerMin + 2].face | hand[PlayerMin + 1].face == hand[PlayerMin + 4].face & hand[PlayerMin].face == hand[PlayerMin + 3].face | hand[PlayerMin + 1].face == hand[PlayerMin + 4].face & hand[PlayerMin + 2].face == hand[PlayerMin + 3].face | hand[PlayerMin + 2].face == hand[PlayerMin + 3].face & hand[PlayerMin].face == hand[PlayerMin + 1].face | hand[PlayerMin + 2].face == hand[PlayerMin + 3].face & hand[PlayerMin].face == hand[PlayerMin + 4].face | hand[PlayerMin + 2].face == hand[PlayerMin + 3].face & hand[PlayerMin + 1].face == hand[PlayerMin + 4].face | hand[PlayerMin + 2].face == hand[PlayerMin + 4].face & hand[PlayerMin].face == hand[PlayerMin + 1].face | hand[PlayerMin + 2].face == hand[PlayerMin + 4].face & hand[PlayerMin].face == hand[PlayerMin + 3].face | hand[PlayerMin + 2].face == hand[PlayerMin + 4].face & hand[PlayerMin + 1].face == hand[PlayerMin + 3].face | hand[PlayerMin + 3].face == hand[PlayerMin + 4].face & hand[PlayerMin].face == hand[PlayerMin + 1].face | hand[PlayerMin + 3].face == hand[PlayerMin + 4].face & hand[PlayerMin].face == hand[PlayerMin + 2].face | hand[PlayerMin + 3].face == hand[PlayerMin + 4].face & hand[PlayerMin + 1].face == hand[PlayerMin + 2].face) {
				lblPlayerPokerValue.Text = "Player has Two Pair";
				playerRank = 2;
			} else if (hand[PlayerMin].face == hand[PlayerMin + 1].face | hand[PlayerMin].face == hand[PlayerMin + 2].face | hand[PlayerMin].face == hand[PlayerMin + 3].face | hand[PlayerMin].face == hand[PlayerMin + 4].face | hand[PlayerMin + 1].face == hand[PlayerMin + 2].face | hand[PlayerMin + 1].face == hand[PlayerMin + 3].face | hand[PlayerMin + 1].face == hand[PlayerMin + 4].face | hand[PlayerMin + 2].face == hand[PlayerMin + 3].face | hand[PlayerMin + 2].face == hand[PlayerMin + 4].face | hand[PlayerMin + 3].face == hand[PlayerMin + 4].face) {
				lblPlayerPokerValue.Text = "Player has One Pair";
				playerRank = 1;
			} else {
				// Reached when the player's five faces all differ and the suits are mixed.
				lblPlayerPokerValue.Text = "Player is Bust";
				playerRank = 0;
			}
			// Each side adds its own rank to its total in every branch. The branches differ only
			// in the Ties, Wins and Loses wording. For example, starting from 0 and 0, a dealer
			// Two Pair (2) against a player One Pair (1) shows "Dealer Wins : Score = 2" and
			// "Player Loses : Score = 1".
			if (dealerRank == playerRank) {
				totalDealerScore = totalDealerScore + dealerRank;
				totalPlayerScore = totalPlayerScore + playerRank;
				lblDealerScore.Text = "Dealer Ties : Score = " + totalDealerScore;
				lblPlayerScore.Text = "Player Ties : Score = " + totalPlayerScore;
			} else if (dealerRank > playerRank) {
				totalDealerScore = totalDealerScore + dealerRank;
				totalPlayerScore = totalPlayerScore + playerRank;
				lblDealerScore.Text = "Dealer Wins : Score = " + totalDealerScore;
				lblPlayerScore.Text = "Player Loses : Score = " + totalPlayerScore;
			} else if (dealerRank < playerRank) {
				// Example: a player flush (6) against a dealer bust (0) adds 6 to the player's
				// total and leaves the dealer's total unchanged.
				totalDealerScore = totalDealerScore + dealerRank;
				totalPlayerScore = totalPlayerScore + playerRank;
				lblDealerScore.Text = "Dealer Loses : Score = " + totalDealerScore;
				lblPlayerScore.Text = "Player Wins : Score = " + totalPlayerScore;
			}
		}
		
		/// <summary>
		/// Ends the game by disposing the form. This releases its controls and components, and
		/// because this is the form passed to Application.Run, it ends the program's message loop.
		/// </summary>
		private void btnStop_Click(System.Object sender, System.EventArgs e)
		{
			// Uses the form's own Dispose, so the Dispose(bool) override runs with disposing set
			// to true.
			Dispose();
		}
		
		/// <summary>
		/// Wired by the pbxDealerCard2 property setter. The body is empty, so clicking the second
		/// dealer card has no effect.
		/// </summary>
		private void pbxDealerCard2_Click(System.Object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Wired by the lblDealerPokerValue property setter. The body is empty, so clicking the
		/// dealer's rank label has no effect.
		/// </summary>
		private void lblDealerPokerValue_Click(System.Object sender, System.EventArgs e)
		{
		}
	}
}
