/*
 * Keeps score on a square board of UI buttons for three marks: X, O and a triangle. Start collects
 * the child Buttons and Texts into two size-by-size grids that share indices, so a grid position
 * links a button to the label it shows. When a cell is played, checkCombination gets that button's
 * instance ID and finds the cell. It then compares the cell's text with neighbours up to six steps
 * away along both diagonals, the first-index axis and the second-index axis, adding one point to
 * that mark's counter for each run condition met. After every call, the three running totals are
 * shown in the score labels and copied to GameState.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Attach to the board's parent object, because Start gathers every Button and Text on this object
/// and below it. Callers invoke checkCombination on this instance once a cell's mark has been
/// written.
/// </summary>
public class checker3p : MonoBehaviour {

	/// <summary>
	/// Start fills this from this object and its children, so any array set in the Inspector is
	/// replaced when the scene starts.
	/// </summary>
	public Button[] btnarray;
	/// <summary>
	/// Holds every Text in the subtree, including any label that is not a cell but lives under this
	/// object. Only the first size*size entries are placed in the grid.
	/// </summary>
	public Text[] txtarray;
	/// <summary>
	/// Each label shows its count after a leading space: a count of 3 reads " 3". Each label must
	/// be assigned, because the first scoring run for that mark writes to it.
	/// </summary>
	public Text XScoreLabel, OScoreLabel, TriScoreLabel;
	/// <summary>
	/// Running totals kept across calls. Nothing here resets them, so they keep growing for the
	/// object's lifetime and are copied to GameState at the end of each check.
	/// </summary>
	int Xscore = 0, Oscore = 0, triscore = 0;

	/// <summary>
	/// Row-major board where btngrid[i, j] and txtgrid[i, j] are the button and the label of the
	/// same cell. This shared indexing is what lets checkCombination turn a button ID into the text
	/// it compares.
	/// </summary>
	Button[,] btngrid;
	Text[,] txtgrid;

	/// <summary>
	/// Width and height of the board, which must be set before Start runs. The subtree must hold at
	/// least size*size Buttons and as many Texts, otherwise filling the grids throws
	/// IndexOutOfRangeException.
	/// </summary>
	public int size;

	// Use this for initialization
	void Start () {

		// The loop below assumes the k-th Text found belongs to the k-th Button found. A Text
		// outside the cells that comes earlier in the returned order shifts every later pairing by
		// one.
		btnarray = GetComponentsInChildren<Button> ();
		txtarray = GetComponentsInChildren<Text> ();

		// Allocated here rather than at the declaration, because a field initializer cannot read
		// the instance field size.
		btngrid = new Button[size, size];
		txtgrid = new Text[size, size];

		// k walks the flat arrays while i and j walk the grid, so entry k lands at row k / size,
		// column k % size. With size 3, k = 7 goes to cell (2, 1).
		int k = 0;

		for (int i = 0; i < size; i++) {

			for (int j = 0; j < size; j++) {

				btngrid [i, j] = btnarray [k];
				// The post-increment runs after the read, so this Text index equals the Button
				// index used on the line above.
				txtgrid [i, j] = txtarray [k++];

			}


		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The played cell's Text must already hold its mark, because every test compares neighbours
	/// with txtgrid[posx, posy]. Each block needs a run of at least three equal texts through the
	/// cell, and each further matching step adds one point. A run of four on one side of the cell
	/// therefore earns two points from that chain. Blocks are not exclusive, so one call can add
	/// several points from overlapping runs. Points go to X for "X", to the triangle counter for
	/// "△", and to O for any other text.
	/// </summary>
	public void checkCombination (int id){

		// Both stay 0 when no button has the given ID, so the checks then run from cell (0, 0).
		int posx = 0, posy = 0;

		for (int i = 0; i < size; i++) {

			for (int j = 0; j < size; j++) {

				// Unity gives each live object its own instance ID, so at most one cell matches.
				if (btngrid [i, j].GetInstanceID () == id) {
					posx = i;
					posy = j;

					// This break leaves only the column loop. The row loop carries on, but with no
					// other match, posx and posy keep the values found.
					break;
				}



			}



		}

		// First diagonal, through cells (posx - d, posy - d) on one side and (posx + d, posy + d)
		// on the other. This gate needs only the up-left neighbour to match. Scoring happens in
		// the nested blocks, each of which needs at least one more match.
		if (posx - 1 >= 0 && posy - 1 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 1, posy - 1].text) {

			// The cell plus its two up-left neighbours form a run of three, worth one point.
			// Example: with "X" at (4, 4), (3, 3) and (2, 2), this block gives X one point.
			if (posx - 2 >= 0 && posy - 2 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 2, posy - 2].text) {

				#region cond

				// Picks whose counter rises from the cell's own text. The same three-way choice is
				// repeated after every matched condition below, and the matching label is
				// rewritten right after each increment.
				if (txtgrid [posx, posy].text == "X") {

					Xscore++;
					XScoreLabel.text = " " + Xscore;

				} else if (txtgrid [posx, posy].text == "△") {

					triscore++;
					TriScoreLabel.text = " " + triscore;

				} else {

					Oscore++;
					OScoreLabel.text = " " + Oscore;

				}
				#endregion

				// A match at offset 3 makes four in a row and adds a second point. In the example
				// above, an "X" at (1, 1) as well brings X to two points from this chain.
				if (posx - 3 >= 0 && posy - 3 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 3, posy - 3].text) {

					#region cond

					if (txtgrid [posx, posy].text == "X") {

						Xscore++;
						XScoreLabel.text = " " + Xscore;

					} else if (txtgrid [posx, posy].text == "△") {

						triscore++;
						TriScoreLabel.text = " " + triscore;

					} else {

						Oscore++;
						OScoreLabel.text = " " + Oscore;

					}
					#endregion

					// Offset 4 makes a five-cell run: a third point from this chain.
					if (posx - 4 >= 0 && posy - 4 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 4, posy - 4].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						if (posx - 5 >= 0 && posy - 5 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 5, posy - 5].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion

							// This is the deepest step of the chain. A run of seven cells up-left
							// of and including the cell earns its fifth point here, and cells
							// further away are never read.
							if (posx - 6 >= 0 && posy - 6 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 6, posy - 6].text) {

								#region cond

								if (txtgrid [posx, posy].text == "X") {

									Xscore++;
									XScoreLabel.text = " " + Xscore;

								} else if (txtgrid [posx, posy].text == "△") {

									triscore++;
									TriScoreLabel.text = " " + triscore;

								} else {

									Oscore++;
									OScoreLabel.text = " " + Oscore;

								}
								#endregion

							}



						}



					}



				}



			}

			// Still inside the up-left gate, a matching down-right neighbour makes the cell the
			// middle of a three-cell run from posx - 1 to posx + 1. That run is worth one point,
			// scored independently of the up-left block above.
			if (posx + 1 < size && posy + 1 < size && txtgrid [posx, posy].text == txtgrid [posx + 1, posy + 1].text) {
				#region cond
				if (txtgrid [posx, posy].text == "X") {

					Xscore++;
					XScoreLabel.text = " " + Xscore;

				} else if (txtgrid [posx, posy].text == "△") {

					triscore++;
					TriScoreLabel.text = " " + triscore;

				} else {

					Oscore++;
					OScoreLabel.text = " " + Oscore;

				}
				#endregion
				// Within the centred run, a match at offset -2 extends it to the four cells from
				// posx - 2 to posx + 1, for another point.
				if (posx - 2 >= 0 && posy - 2 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 2, posy - 2].text) {

					#region cond

					if (txtgrid [posx, posy].text == "X") {

						Xscore++;
						XScoreLabel.text = " " + Xscore;

					} else if (txtgrid [posx, posy].text == "△") {

						triscore++;
						TriScoreLabel.text = " " + triscore;

					} else {

						Oscore++;
						OScoreLabel.text = " " + Oscore;

					}
					#endregion

					// Offset -3 extends that run to five cells.
					if (posx - 3 >= 0 && posy - 3 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 3, posy - 3].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						// Offset -4 extends it to six cells, from posx - 4 to posx + 1.
						if (posx - 4 >= 0 && posy - 4 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 4, posy - 4].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion


						}

						// With offsets -3 to +1 matched, a match at +2 adds a point. This test
						// does not depend on offset -4.
						if (posx + 2 < size && posy + 2 < size && txtgrid [posx, posy].text == txtgrid [posx + 2, posy + 2].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion


						}

						// Requires both +2 and +3, so it can only score when the block above has
						// also scored. It gives a further point for the longer forward tail.
						if (posx + 3 < size && posy + 3 < size && txtgrid [posx, posy].text == txtgrid [posx + 3, posy + 3].text && txtgrid [posx, posy].text == txtgrid [posx + 2, posy + 2].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion


						}



					}

					// The same +2 and +3 tests as in the offset -3 branch, reached here when only
					// offsets -2 to +1 are known to match.
					if (posx + 2 < size && posy + 2 < size && txtgrid [posx, posy].text == txtgrid [posx + 2, posy + 2].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion


					}

					if (posx + 3 < size && posy + 3 < size && txtgrid [posx, posy].text == txtgrid [posx + 3, posy + 3].text && txtgrid [posx, posy].text == txtgrid [posx + 2, posy + 2].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion


					}

				}

				// Inside the centred run, with no offset -2 requirement. A match at +2 makes posx
				// - 1 to posx + 2 a four-cell run worth a point, and matches at +3 and +4 each add
				// one more.
				if (posx + 2 < size && posy + 2 < size && txtgrid [posx, posy].text == txtgrid [posx + 2, posy + 2].text) {

					#region cond

					if (txtgrid [posx, posy].text == "X") {

						Xscore++;
						XScoreLabel.text = " " + Xscore;

					} else if (txtgrid [posx, posy].text == "△") {

						triscore++;
						TriScoreLabel.text = " " + triscore;

					} else {

						Oscore++;
						OScoreLabel.text = " " + Oscore;

					}
					#endregion

					if (posx + 3 < size && posy + 3 < size && txtgrid [posx, posy].text == txtgrid [posx + 3, posy + 3].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						if (posx + 4 < size && posy + 4 < size && txtgrid [posx, posy].text == txtgrid [posx + 4, posy + 4].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion


						}


					}



				}



			}

		}

		// Outside the up-left gate, the cell starts a run going down-right and needs offsets +1
		// and +2 for the first point. Example: with "O" at (0, 0), (1, 1) and (2, 2), O gains one
		// point here, plus one for each further match up to offset 6.
		if (posx + 1 < size && posy + 1 < size && txtgrid [posx, posy].text == txtgrid [posx + 1, posy + 1].text && posx + 2 < size && posy + 2 < size && txtgrid [posx, posy].text == txtgrid [posx + 2, posy + 2].text) {

			#region cond

			if (txtgrid [posx, posy].text == "X") {

				Xscore++;
				XScoreLabel.text = " " + Xscore;

			} else if (txtgrid [posx, posy].text == "△") {

				triscore++;
				TriScoreLabel.text = " " + triscore;

			} else {

				Oscore++;
				OScoreLabel.text = " " + Oscore;

			}
			#endregion

			// Each extra matching cell down-right adds one point, as long as the index stays below
			// size.
			if (posx + 3 < size && posy + 3 < size && txtgrid [posx, posy].text == txtgrid [posx + 3, posy + 3].text) {

				#region cond

				if (txtgrid [posx, posy].text == "X") {

					Xscore++;
					XScoreLabel.text = " " + Xscore;

				} else if (txtgrid [posx, posy].text == "△") {

					triscore++;
					TriScoreLabel.text = " " + triscore;

				} else {

					Oscore++;
					OScoreLabel.text = " " + Oscore;

				}
				#endregion

				if (posx + 4 < size && posy + 4 < size && txtgrid [posx, posy].text == txtgrid [posx + 4, posy + 4].text) {

					#region cond

					if (txtgrid [posx, posy].text == "X") {

						Xscore++;
						XScoreLabel.text = " " + Xscore;

					} else if (txtgrid [posx, posy].text == "△") {

						triscore++;
						TriScoreLabel.text = " " + triscore;

					} else {

						Oscore++;
						OScoreLabel.text = " " + Oscore;

					}
					#endregion

					if (posx + 5 < size && posy + 5 < size && txtgrid [posx, posy].text == txtgrid [posx + 5, posy + 5].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						// Last step of this chain. On a board with size 7, only a cell at (0, 0)
						// can reach it, since offset 6 needs posx + 6 < 7.
						if (posx + 6 < size && posy + 6 < size && txtgrid [posx, posy].text == txtgrid [posx + 6, posy + 6].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion

						}



					}



				}



			}

		}

		// The same pattern along the first index, with posy fixed, through cells (posx - d, posy).
		// This gate needs the neighbour at posx - 1.
		if (posx - 1 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 1, posy].text) {

			// A run behind the cell (offsets -1 and -2) scores first. Offsets -3 to -6 each add
			// one point.
			if (posx - 2 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 2, posy].text) {

				#region cond

				if (txtgrid [posx, posy].text == "X") {

					Xscore++;
					XScoreLabel.text = " " + Xscore;

				} else if (txtgrid [posx, posy].text == "△") {

					triscore++;
					TriScoreLabel.text = " " + triscore;

				} else {

					Oscore++;
					OScoreLabel.text = " " + Oscore;

				}
				#endregion

				if (posx - 3 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 3, posy].text) {

					#region cond

					if (txtgrid [posx, posy].text == "X") {

						Xscore++;
						XScoreLabel.text = " " + Xscore;

					} else if (txtgrid [posx, posy].text == "△") {

						triscore++;
						TriScoreLabel.text = " " + triscore;

					} else {

						Oscore++;
						OScoreLabel.text = " " + Oscore;

					}
					#endregion

					if (posx - 4 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 4, posy].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						if (posx - 5 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 5, posy].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion

							if (posx - 6 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 6, posy].text) {

								#region cond

								if (txtgrid [posx, posy].text == "X") {

									Xscore++;
									XScoreLabel.text = " " + Xscore;

								} else if (txtgrid [posx, posy].text == "△") {

									triscore++;
									TriScoreLabel.text = " " + triscore;

								} else {

									Oscore++;
									OScoreLabel.text = " " + Oscore;

								}
								#endregion

							}



						}



					}



				}



			}

			// The cell is the middle of the run from posx - 1 to posx + 1: one point.
			if (posx + 1 < size && txtgrid [posx, posy].text == txtgrid [posx + 1, posy].text) {

				#region cond

				if (txtgrid [posx, posy].text == "X") {

					Xscore++;
					XScoreLabel.text = " " + Xscore;

				} else if (txtgrid [posx, posy].text == "△") {

					triscore++;
					TriScoreLabel.text = " " + triscore;

				} else {

					Oscore++;
					OScoreLabel.text = " " + Oscore;

				}
				#endregion

				// From here, the nesting follows the first diagonal's layout. Here, though, the
				// backward chain continues through offsets -3, -4, -5 and -6 instead of stopping
				// at -4.
				if (posx - 2 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 2, posy].text) {

					#region cond

					if (txtgrid [posx, posy].text == "X") {

						Xscore++;
						XScoreLabel.text = " " + Xscore;

					} else if (txtgrid [posx, posy].text == "△") {

						triscore++;
						TriScoreLabel.text = " " + triscore;

					} else {

						Oscore++;
						OScoreLabel.text = " " + Oscore;

					}
					#endregion

					if (posx - 3 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 3, posy].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						if (posx - 4 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 4, posy].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion

							if (posx - 5 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 5, posy].text) {

								#region cond

								if (txtgrid [posx, posy].text == "X") {

									Xscore++;
									XScoreLabel.text = " " + Xscore;

								} else if (txtgrid [posx, posy].text == "△") {

									triscore++;
									TriScoreLabel.text = " " + triscore;

								} else {

									Oscore++;
									OScoreLabel.text = " " + Oscore;

								}
								#endregion

								if (posx - 6 >= 0 && txtgrid [posx, posy].text == txtgrid [posx - 6, posy].text) {

									#region cond

									if (txtgrid [posx, posy].text == "X") {

										Xscore++;
										XScoreLabel.text = " " + Xscore;

									} else if (txtgrid [posx, posy].text == "△") {

										triscore++;
										TriScoreLabel.text = " " + triscore;

									} else {

										Oscore++;
										OScoreLabel.text = " " + Oscore;

									}
									#endregion

								}



							}



						}

						// Inside the offset -3 branch, a forward match at +2 adds a point. A match
						// at both +3 and +2 adds another one below.
						if (posx + 2 < size && txtgrid [posx, posy].text == txtgrid [posx + 2, posy].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion

						}

						if (posx + 3 < size && txtgrid [posx, posy].text == txtgrid [posx + 3, posy].text && txtgrid [posx, posy].text == txtgrid [posx + 2, posy].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion

						}



					}

					// With -2 matched, forward offsets +2 and then +3 each add one point.
					if (posx + 2 < size && txtgrid [posx, posy].text == txtgrid [posx + 2, posy].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						if (posx + 3 < size && txtgrid [posx, posy].text == txtgrid [posx + 3, posy].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion

						}



					}

				}

				// The centred run extended forward without any backward requirement: +2, +3, +4,
				// +5 and +6 each add one point in turn.
				if (posx + 2 < size && txtgrid [posx, posy].text == txtgrid [posx + 2, posy].text) {

					#region cond

					if (txtgrid [posx, posy].text == "X") {

						Xscore++;
						XScoreLabel.text = " " + Xscore;

					} else if (txtgrid [posx, posy].text == "△") {

						triscore++;
						TriScoreLabel.text = " " + triscore;

					} else {

						Oscore++;
						OScoreLabel.text = " " + Oscore;

					}
					#endregion

					if (posx + 3 < size && txtgrid [posx, posy].text == txtgrid [posx + 3, posy].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						if (posx + 4 < size && txtgrid [posx, posy].text == txtgrid [posx + 4, posy].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion

							if (posx + 5 < size && txtgrid [posx, posy].text == txtgrid [posx + 5, posy].text) {

								#region cond

								if (txtgrid [posx, posy].text == "X") {

									Xscore++;
									XScoreLabel.text = " " + Xscore;

								} else if (txtgrid [posx, posy].text == "△") {

									triscore++;
									TriScoreLabel.text = " " + triscore;

								} else {

									Oscore++;
									OScoreLabel.text = " " + Oscore;

								}
								#endregion

								if (posx + 6 < size && txtgrid [posx, posy].text == txtgrid [posx + 6, posy].text) {

									#region cond

									if (txtgrid [posx, posy].text == "X") {

										Xscore++;
										XScoreLabel.text = " " + Xscore;

									} else if (txtgrid [posx, posy].text == "△") {

										triscore++;
										TriScoreLabel.text = " " + triscore;

									} else {

										Oscore++;
										OScoreLabel.text = " " + Oscore;

									}
									#endregion

								}



							}



						}



					}



				}



			}

		}

		// The cell starts a forward run along the first index and needs posx + 1 and posx + 2 for
		// the first point. Each further match up to posx + 6 adds one more.
		if (posx + 1 < size && txtgrid [posx, posy].text == txtgrid [posx + 1, posy].text && posx + 2 < size && txtgrid [posx, posy].text == txtgrid [posx + 2, posy].text) {

			#region cond

			if (txtgrid [posx, posy].text == "X") {

				Xscore++;
				XScoreLabel.text = " " + Xscore;

			} else if (txtgrid [posx, posy].text == "△") {

				triscore++;
				TriScoreLabel.text = " " + triscore;

			} else {

				Oscore++;
				OScoreLabel.text = " " + Oscore;

			}
			#endregion

			if (posx + 3 < size && txtgrid [posx, posy].text == txtgrid [posx + 3, posy].text) {

				#region cond

				if (txtgrid [posx, posy].text == "X") {

					Xscore++;
					XScoreLabel.text = " " + Xscore;

				} else if (txtgrid [posx, posy].text == "△") {

					triscore++;
					TriScoreLabel.text = " " + triscore;

				} else {

					Oscore++;
					OScoreLabel.text = " " + Oscore;

				}
				#endregion

				if (posx + 4 < size && txtgrid [posx, posy].text == txtgrid [posx + 4, posy].text) {

					#region cond

					if (txtgrid [posx, posy].text == "X") {

						Xscore++;
						XScoreLabel.text = " " + Xscore;

					} else if (txtgrid [posx, posy].text == "△") {

						triscore++;
						TriScoreLabel.text = " " + triscore;

					} else {

						Oscore++;
						OScoreLabel.text = " " + Oscore;

					}
					#endregion

					if (posx + 5 < size && txtgrid [posx, posy].text == txtgrid [posx + 5, posy].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						if (posx + 6 < size && txtgrid [posx, posy].text == txtgrid [posx + 6, posy].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion

						}



					}



				}



			}



		}

		// Second diagonal, through cells (posx - d, posy + d) one way and (posx + d, posy - d) the
		// other. This gate needs the neighbour at (posx - 1, posy + 1).
		if (posx - 1 >= 0 && posy + 1 < size && txtgrid [posx, posy].text == txtgrid [posx - 1, posy + 1].text) {

			// A three-cell run toward smaller posx and larger posy, worth one point, with offsets
			// 3 to 6 adding one each. Example: cell (3, 1) with the same mark at (2, 2) and (1, 3)
			// scores one point here.
			if (posx - 2 >= 0 && posy + 2 < size && txtgrid [posx, posy].text == txtgrid [posx - 2, posy + 2].text) {

				#region cond

				if (txtgrid [posx, posy].text == "X") {

					Xscore++;
					XScoreLabel.text = " " + Xscore;

				} else if (txtgrid [posx, posy].text == "△") {

					triscore++;
					TriScoreLabel.text = " " + triscore;

				} else {

					Oscore++;
					OScoreLabel.text = " " + Oscore;

				}
				#endregion

				if (posx - 3 >= 0 && posy + 3 < size && txtgrid [posx, posy].text == txtgrid [posx - 3, posy + 3].text) {

					#region cond

					if (txtgrid [posx, posy].text == "X") {

						Xscore++;
						XScoreLabel.text = " " + Xscore;

					} else if (txtgrid [posx, posy].text == "△") {

						triscore++;
						TriScoreLabel.text = " " + triscore;

					} else {

						Oscore++;
						OScoreLabel.text = " " + Oscore;

					}
					#endregion

					if (posx - 4 >= 0 && posy + 4 < size && txtgrid [posx, posy].text == txtgrid [posx - 4, posy + 4].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						if (posx - 5 >= 0 && posy + 5 < size && txtgrid [posx, posy].text == txtgrid [posx - 5, posy + 5].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion

							if (posx - 6 >= 0 && posy + 6 < size && txtgrid [posx, posy].text == txtgrid [posx - 6, posy + 6].text) {

								#region cond

								if (txtgrid [posx, posy].text == "X") {

									Xscore++;
									XScoreLabel.text = " " + Xscore;

								} else if (txtgrid [posx, posy].text == "△") {

									triscore++;
									TriScoreLabel.text = " " + triscore;

								} else {

									Oscore++;
									OScoreLabel.text = " " + Oscore;

								}
								#endregion

							}



						}



					}



				}



			}

			// The cell is the middle of the run from (posx - 1, posy + 1) to (posx + 1, posy - 1):
			// one point.
			if (posx + 1 < size && posy - 1 >= 0 && txtgrid [posx, posy].text == txtgrid [posx + 1, posy - 1].text) {
				#region cond
				if (txtgrid [posx, posy].text == "X") {

					Xscore++;
					XScoreLabel.text = " " + Xscore;

				} else if (txtgrid [posx, posy].text == "△") {

					triscore++;
					TriScoreLabel.text = " " + triscore;

				} else {

					Oscore++;
					OScoreLabel.text = " " + Oscore;

				}
				#endregion
				// Extends the centred run on the (posx + 1, posy - 1) side. A match at (posx + 2,
				// posy - 2) adds a point, and (posx + 3, posy - 3) and (posx + 4, posy - 4) add
				// more inside it.
				if (posx + 2 < size && posy - 2 >= 0 && txtgrid [posx, posy].text == txtgrid [posx + 2, posy - 2].text) {

					#region cond

					if (txtgrid [posx, posy].text == "X") {

						Xscore++;
						XScoreLabel.text = " " + Xscore;

					} else if (txtgrid [posx, posy].text == "△") {

						triscore++;
						TriScoreLabel.text = " " + triscore;

					} else {

						Oscore++;
						OScoreLabel.text = " " + Oscore;

					}
					#endregion

					if (posx + 3 < size && posy - 3 >= 0 && txtgrid [posx, posy].text == txtgrid [posx + 3, posy - 3].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						if (posx + 4 < size && posy - 4 >= 0 && txtgrid [posx, posy].text == txtgrid [posx + 4, posy - 4].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion


						}

						// With the offset 3 side matched, the opposite side at offset 2 adds a
						// point. A match at both offset 3 and offset 2 on that side adds another.
						if (posx - 2 >= 0 && posy + 2 < size && txtgrid [posx, posy].text == txtgrid [posx - 2, posy + 2].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion


						}

						if (posx - 3 >= 0 && posy + 3 < size && txtgrid [posx, posy].text == txtgrid [posx - 3, posy + 3].text && txtgrid [posx, posy].text == txtgrid [posx - 2, posy + 2].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion


						}



					}

					// The same opposite-side tests, reached when only offset 2 on the (posx + d,
					// posy - d) side is known to match.
					if (posx - 2 >= 0 && posy + 2 < size && txtgrid [posx, posy].text == txtgrid [posx - 2, posy + 2].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion


					}

					if (posx - 3 >= 0 && posy + 3 < size && txtgrid [posx, posy].text == txtgrid [posx - 3, posy + 3].text && txtgrid [posx, posy].text == txtgrid [posx - 2, posy + 2].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion


					}

				}

				// The centred run extended the other way, to (posx - 2, posy + 2), then offsets 3
				// and 4, one point each.
				if (posx - 2 >= 0 && posy + 2 < size && txtgrid [posx, posy].text == txtgrid [posx - 2, posy + 2].text) {

					#region cond

					if (txtgrid [posx, posy].text == "X") {

						Xscore++;
						XScoreLabel.text = " " + Xscore;

					} else if (txtgrid [posx, posy].text == "△") {

						triscore++;
						TriScoreLabel.text = " " + triscore;

					} else {

						Oscore++;
						OScoreLabel.text = " " + Oscore;

					}
					#endregion

					if (posx - 3 >= 0 && posy + 3 < size && txtgrid [posx, posy].text == txtgrid [posx - 3, posy + 3].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						if (posx - 4 >= 0 && posy + 4 < size && txtgrid [posx, posy].text == txtgrid [posx - 4, posy + 4].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion


						}

					}



				}



			}

		}

		// The cell is one end of a run toward larger posx and smaller posy, needing both (posx +
		// 1, posy - 1) and (posx + 2, posy - 2). Each later match up to offset 6 adds one point.
		if (posx + 1 < size && posy - 1 >= 0 && txtgrid [posx, posy].text == txtgrid [posx + 1, posy - 1].text && posx + 2 < size && posy - 2 >= 0 && txtgrid [posx, posy].text == txtgrid [posx + 2, posy - 2].text) {

			#region cond

			if (txtgrid [posx, posy].text == "X") {

				Xscore++;
				XScoreLabel.text = " " + Xscore;

			} else if (txtgrid [posx, posy].text == "△") {

				triscore++;
				TriScoreLabel.text = " " + triscore;

			} else {

				Oscore++;
				OScoreLabel.text = " " + Oscore;

			}
			#endregion

			if (posx + 3 < size && posy - 3 >= 0 && txtgrid [posx, posy].text == txtgrid [posx + 3, posy - 3].text) {

				#region cond

				if (txtgrid [posx, posy].text == "X") {

					Xscore++;
					XScoreLabel.text = " " + Xscore;

				} else if (txtgrid [posx, posy].text == "△") {

					triscore++;
					TriScoreLabel.text = " " + triscore;

				} else {

					Oscore++;
					OScoreLabel.text = " " + Oscore;

				}
				#endregion

				if (posx + 4 < size && posy - 4 >= 0 && txtgrid [posx, posy].text == txtgrid [posx + 4, posy - 4].text) {

					#region cond

					if (txtgrid [posx, posy].text == "X") {

						Xscore++;
						XScoreLabel.text = " " + Xscore;

					} else if (txtgrid [posx, posy].text == "△") {

						triscore++;
						TriScoreLabel.text = " " + triscore;

					} else {

						Oscore++;
						OScoreLabel.text = " " + Oscore;

					}
					#endregion

					if (posx + 5 < size && posy - 5 >= 0 && txtgrid [posx, posy].text == txtgrid [posx + 5, posy - 5].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						if (posx + 6 < size && posy - 6 >= 0 && txtgrid [posx, posy].text == txtgrid [posx + 6, posy - 6].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion

						}



					}



				}



			}



		}

		// Along the second index, with posx fixed, through cells (posx, posy + d). This gate needs
		// the neighbour at posy + 1.
		if (posy + 1 < size && txtgrid [posx, posy].text == txtgrid [posx, posy + 1].text) {

			// A run toward larger posy scores from offset 2 and continues to offset 6, one point
			// per step.
			if (posy + 2 < size && txtgrid [posx, posy].text == txtgrid [posx, posy + 2].text) {

				#region cond

				if (txtgrid [posx, posy].text == "X") {

					Xscore++;
					XScoreLabel.text = " " + Xscore;

				} else if (txtgrid [posx, posy].text == "△") {

					triscore++;
					TriScoreLabel.text = " " + triscore;

				} else {

					Oscore++;
					OScoreLabel.text = " " + Oscore;

				}
				#endregion

				if (posy + 3 < size && txtgrid [posx, posy].text == txtgrid [posx, posy + 3].text) {

					#region cond

					if (txtgrid [posx, posy].text == "X") {

						Xscore++;
						XScoreLabel.text = " " + Xscore;

					} else if (txtgrid [posx, posy].text == "△") {

						triscore++;
						TriScoreLabel.text = " " + triscore;

					} else {

						Oscore++;
						OScoreLabel.text = " " + Oscore;

					}
					#endregion

					if (posy + 4 < size && txtgrid [posx, posy].text == txtgrid [posx, posy + 4].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						if (posy + 5 < size && txtgrid [posx, posy].text == txtgrid [posx, posy + 5].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion

							if (posy + 6 < size && txtgrid [posx, posy].text == txtgrid [posx, posy + 6].text) {

								#region cond

								if (txtgrid [posx, posy].text == "X") {

									Xscore++;
									XScoreLabel.text = " " + Xscore;

								} else if (txtgrid [posx, posy].text == "△") {

									triscore++;
									TriScoreLabel.text = " " + triscore;

								} else {

									Oscore++;
									OScoreLabel.text = " " + Oscore;

								}
								#endregion

							}



						}



					}



				}



			}

			// The cell is the middle of the run from posy - 1 to posy + 1: one point.
			if (posy - 1 >= 0 && txtgrid [posx, posy].text == txtgrid [posx, posy - 1].text) {

				#region cond

				if (txtgrid [posx, posy].text == "X") {

					Xscore++;
					XScoreLabel.text = " " + Xscore;

				} else if (txtgrid [posx, posy].text == "△") {

					triscore++;
					TriScoreLabel.text = " " + triscore;

				} else {

					Oscore++;
					OScoreLabel.text = " " + Oscore;

				}
				#endregion

				// The backward chain from the centred run, which stops at posy - 5.
				if (posy - 2 >= 0 && txtgrid [posx, posy].text == txtgrid [posx, posy - 2].text) {

					#region cond

					if (txtgrid [posx, posy].text == "X") {

						Xscore++;
						XScoreLabel.text = " " + Xscore;

					} else if (txtgrid [posx, posy].text == "△") {

						triscore++;
						TriScoreLabel.text = " " + triscore;

					} else {

						Oscore++;
						OScoreLabel.text = " " + Oscore;

					}
					#endregion

					if (posy - 3 >= 0 && txtgrid [posx, posy].text == txtgrid [posx, posy - 3].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						if (posy - 4 >= 0 && txtgrid [posx, posy].text == txtgrid [posx, posy - 4].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion

							if (posy - 5 >= 0 && txtgrid [posx, posy].text == txtgrid [posx, posy - 5].text) {

								#region cond

								if (txtgrid [posx, posy].text == "X") {

									Xscore++;
									XScoreLabel.text = " " + Xscore;

								} else if (txtgrid [posx, posy].text == "△") {

									triscore++;
									TriScoreLabel.text = " " + triscore;

								} else {

									Oscore++;
									OScoreLabel.text = " " + Oscore;

								}
								#endregion

							}



						}



					}



				}

				// Forward extension of the centred run through +2, +3, +4 and +5. Inside the +3
				// branch, backward offsets -2 and -3 are tested again, each adding a point.
				if (posy + 2 < size && txtgrid [posx, posy].text == txtgrid [posx, posy + 2].text) {

					#region cond

					if (txtgrid [posx, posy].text == "X") {

						Xscore++;
						XScoreLabel.text = " " + Xscore;

					} else if (txtgrid [posx, posy].text == "△") {

						triscore++;
						TriScoreLabel.text = " " + triscore;

					} else {

						Oscore++;
						OScoreLabel.text = " " + Oscore;

					}
					#endregion

					if (posy + 3 < size && txtgrid [posx, posy].text == txtgrid [posx, posy + 3].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						if (posy + 4 < size && txtgrid [posx, posy].text == txtgrid [posx, posy + 4].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion

							if (posy + 5 < size && txtgrid [posx, posy].text == txtgrid [posx, posy + 5].text) {

								#region cond

								if (txtgrid [posx, posy].text == "X") {

									Xscore++;
									XScoreLabel.text = " " + Xscore;

								} else if (txtgrid [posx, posy].text == "△") {

									triscore++;
									TriScoreLabel.text = " " + triscore;

								} else {

									Oscore++;
									OScoreLabel.text = " " + Oscore;

								}
								#endregion

							}



						}

						if (posy - 2 >= 0 && txtgrid [posx, posy].text == txtgrid [posx, posy - 2].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion


						}

						if (posy - 3 >= 0 && txtgrid [posx, posy].text == txtgrid [posx, posy - 3].text && txtgrid [posx, posy].text == txtgrid [posx, posy - 2].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion


						}



					}

					// With +2 matched, backward offset -2 adds a point. A match at both -3 and -2
					// adds another.
					if (posy - 2 >= 0 && txtgrid [posx, posy].text == txtgrid [posx, posy - 2].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

					}

					if (posy - 3 >= 0 && txtgrid [posx, posy].text == txtgrid [posx, posy - 3].text && txtgrid [posx, posy].text == txtgrid [posx, posy - 2].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

					}

				}



			}

		}

		// The cell is the end of a run toward smaller posy, needing posy - 1 and posy - 2. Further
		// matches up to posy - 6 add one point each.
		if (posy - 1 >= 0 && txtgrid [posx, posy].text == txtgrid [posx, posy - 1].text && posy - 2 >= 0 && txtgrid [posx, posy].text == txtgrid [posx, posy - 2].text) {

			#region cond

			if (txtgrid [posx, posy].text == "X") {

				Xscore++;
				XScoreLabel.text = " " + Xscore;

			} else if (txtgrid [posx, posy].text == "△") {

				triscore++;
				TriScoreLabel.text = " " + triscore;

			} else {

				Oscore++;
				OScoreLabel.text = " " + Oscore;

			}
			#endregion

			if (posy - 3 >= 0 && txtgrid [posx, posy].text == txtgrid [posx, posy - 3].text) {

				#region cond

				if (txtgrid [posx, posy].text == "X") {

					Xscore++;
					XScoreLabel.text = " " + Xscore;

				} else if (txtgrid [posx, posy].text == "△") {

					triscore++;
					TriScoreLabel.text = " " + triscore;

				} else {

					Oscore++;
					OScoreLabel.text = " " + Oscore;

				}
				#endregion

				if (posy - 4 >= 0 && txtgrid [posx, posy].text == txtgrid [posx, posy - 4].text) {

					#region cond

					if (txtgrid [posx, posy].text == "X") {

						Xscore++;
						XScoreLabel.text = " " + Xscore;

					} else if (txtgrid [posx, posy].text == "△") {

						triscore++;
						TriScoreLabel.text = " " + triscore;

					} else {

						Oscore++;
						OScoreLabel.text = " " + Oscore;

					}
					#endregion

					if (posy - 5 >= 0 && txtgrid [posx, posy].text == txtgrid [posx, posy - 5].text) {

						#region cond

						if (txtgrid [posx, posy].text == "X") {

							Xscore++;
							XScoreLabel.text = " " + Xscore;

						} else if (txtgrid [posx, posy].text == "△") {

							triscore++;
							TriScoreLabel.text = " " + triscore;

						} else {

							Oscore++;
							OScoreLabel.text = " " + Oscore;

						}
						#endregion

						if (posy - 6 >= 0 && txtgrid [posx, posy].text == txtgrid [posx, posy - 6].text) {

							#region cond

							if (txtgrid [posx, posy].text == "X") {

								Xscore++;
								XScoreLabel.text = " " + Xscore;

							} else if (txtgrid [posx, posy].text == "△") {

								triscore++;
								TriScoreLabel.text = " " + triscore;

							} else {

								Oscore++;
								OScoreLabel.text = " " + Oscore;

							}
							#endregion

						}



					}



				}



			}



		}

		// Written after every call, including calls that scored nothing, so GameState holds the
		// same running totals as the three fields.
		GameState.scorecountX = Xscore;
		GameState.scorecountO = Oscore;
		GameState.scorecounttri = triscore;
	}

}
