/*
 * Edits and steps a Game of Life pattern stored as a list of rows of booleans. On load it builds a
 * 5 by 6 dead grid, crops it, fills a list box with pattern names and hides the rule inputs.
 * Choosing a name writes that pattern into the text box as lines of "t" and "f". The first OK
 * button parses the text back into the grid, and the second advances one generation. After each
 * change the helpers in the nested class crop dead border rows or columns and redraw the grid as
 * gray squares.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using static JalreZa.GENERIC.STRING;
using static JalreZa.GENERIC.INTEGER;

using static JalreZa.LANGUAGE;

using static IXRETRA.WPF_LIFEGAME;

namespace ライフゲーム_WPF_
{
	public partial class doing_3:Page
	{
		/// <summary>
		/// Comes from IN_GENERIC.central and is passed to NameArr and NameToPattern.
		/// </summary>
		string クcentral;

		/// <summary>
		/// Outer list holds rows from top to bottom and inner lists hold cells from left to right;
		/// true means alive. click_ok and each step replace the whole list.
		/// </summary>
		List<List<bool>> クyesno;

		/// <summary>
		/// 生</summary>
		const string PATTERN_ALIVE="t";

		public doing_3()
		{
			InitializeComponent();
			@async();
		}
		async private void @async()
		{
			/* 初期化 */

			クcentral=IN_GENERIC.central(false);
			IN_GENERIC.LANGUAGE.language_translation(false,click_deleteBottom);
			IN_GENERIC.LANGUAGE.language_translation(false,click_deleteLeft);
			IN_GENERIC.LANGUAGE.language_translation(false,click_deleteRight);
			IN_GENERIC.LANGUAGE.language_translation(false,click_deleteTop);
			IN_GENERIC.LANGUAGE.language_translation(false,click_ok);
			IN_GENERIC.LANGUAGE.language_translation(false,click_ok2);

			IN_GENERIC.LANGUAGE.CouldNotString(クcentral);

			// Builds 5 rows of 6 dead cells.
			クyesno=new List<List<bool>>();
			while(クyesno.Count!=5){
				クyesno.Add(new List<bool>());
				while(クyesno[クyesno.Count-1].Count!=6){
					クyesno[クyesno.Count-1].Add(false);
				}
			}
			function.show_クyesno(this);
			// On this all-dead start grid the top pass removes every row, so the list ends up with
			// no rows even though the drawing above still shows 5 by 6.
			function.delete_row(this,true);
			function.delete_row(this,false);

			string[] _l=NameArr(クcentral,isJapanese(),new string[0]);

			ListBox listbox=select_name;{
				listbox.Items.Clear();
				for(int u=0;u<=_l.Length-1;u++){
					listbox.Items.Add(_l[u]);
				}
			}

			// The rule bounds are hidden; their XAML text (birth 3-3, survival 2-3) sets the rule.
			input_FtoT_max.Visibility=Visibility.Collapsed;
			input_FtoT_min.Visibility=Visibility.Collapsed;
			input_TtoT_max.Visibility=Visibility.Collapsed;
			input_TtoT_min.Visibility=Visibility.Collapsed;
		}

		/// <summary>
		/// Each edge button crops that edge only while it is entirely dead, then redraws; any
		/// exception is shown as a warning box.
		/// </summary>
		private void click_deleteTop_Click(object sender,RoutedEventArgs e)
		{
			try{
				function.delete_row(this,!false);
				function.show_クyesno(this);
			}catch(Exception m){
				function.message_err(m.Message);
			}
		}

		private void click_deleteBottom_Click(object sender,RoutedEventArgs e)
		{
			try{
				function.delete_row(this,!true);
				function.show_クyesno(this);
			}catch(Exception m){
				function.message_err(m.Message);
			}
		}

		private void click_deleteLeft_Click(object sender,RoutedEventArgs e)
		{
			try{
				function.delete_column(this,!false);
				function.show_クyesno(this);
			}catch(Exception m){
				function.message_err(m.Message);
			}
		}

		private void click_deleteRight_Click(object sender,RoutedEventArgs e)
		{
			try{
				function.delete_column(this,!true);
				function.show_クyesno(this);
			}catch(Exception m){
				function.message_err(m.Message);
			}
		}

		private void select_name_SelectionChanged(object sender,SelectionChangedEventArgs e)
		{
			try{
				
				// With no selection the empty string goes to NameToPattern.
				string _s="";{
					ListBox listbox=select_name;
					if(listbox!=null && listbox.SelectedIndex!=-1){
						_s=listbox.SelectedValue.ToString();
					}
				}

				bool[][] _p;{
					_p=NameToPattern(クcentral,_s,isJapanese(),new bool[0][]);
				}

				// Each row string starts null and += treats null as empty, so a row
				// {true,false,true} becomes "tft".
				string[] _z=new string[_p.Length];{
					for(int i=0;i<=_p.Length-1;i++){
						for(int j=0;j<=_p[i].Length-1;j++){
							_z[i]+=_p[i][j]?PATTERN_ALIVE:"f";
						}
					}
				}
				
				// Rows are joined with CRLF so click_ok can split them back into the same rows.
				input_name.Text=string.Join("\r\n",_z);

			}catch(Exception m){
				function.message_err(m.Message);
			}
		}

		private void click_ok_Click(object sender,RoutedEventArgs e)
		{
			try{
				
				string[] _s;{
					string _os=input_name.Text;
					// Every line-ending form (CRLF, lone CR, LF) becomes the single character from
					// notHASstring, and the text is split on it, so each form ends exactly one
					// row.
					char _等=notHASstring(_os);
					_s=_os
						.Replace("\r\n",_等.ToString())
						.Replace("\r",_等.ToString())
						.Replace("\n",_等.ToString())
						.Split(_等);
				}

				// _j is the widest row and becomes the grid width.
				int _j=0;{
					for(int i=0;i<=_s.Length-1;i++){
						_j=Math.Max(_j,_s[i].Length);
					}
				}

				// Short rows are padded with dead cells so the grid stays rectangular. Only an
				// exact lowercase "t" is alive: with _j=2, both "tx" and "t" give [true,false].
				List<List<bool>> _slist=new List<List<bool>>();{
					for(int i=0;i<=_s.Length-1;i++){
						_slist.Add(new List<bool>());
					}
					for(int i=0;i<=_s.Length-1;i++){
						for(int j=0;j<=_j-1;j++){
							if(j<=_s[i].Length-1){
								_slist[i].Add(_s[i].Substring(j,1)==PATTERN_ALIVE);
							}else{
								_slist[i].Add(false);//足りない
							}
						}
					}
				}

				// The parsed grid is used as typed, without cropping.
				クyesno=_slist;

				function.show_クyesno(this);

			}catch(Exception m){
				function.message_err(m.Message);
			}
		}

		private void click_ok2_Click(object sender,RoutedEventArgs e)
		{
			try{
				function.クyesnoTOnextcell(this);
			}catch(Exception m){
				function.message_err(m.Message);
			}
		}

		private static class function
		{
			public static void message_err(string message)
			{
				// Shows a warning box with an empty caption.
				MessageBox.Show(message,"",MessageBoxButton.OK,MessageBoxImage.Warning);
			}

			/// <summary>
			/// Clears the panel first so repeated calls do not stack. Each row becomes a centred
			/// horizontal StackPanel of 32x32 cells, gray if alive and light gray if dead.
			/// </summary>
			public static void show_クyesno(doing_3 t)
			{
				Brush _alives=new SolidColorBrush(Colors.Gray);
				Brush _deads=new SolidColorBrush(Colors.LightGray);

				t.show_grid.Children.Clear();
				for(int i=0;i<=t.クyesno.Count-1;i++){
					StackPanel r=new StackPanel();{
						r.Orientation=Orientation.Horizontal;
						r.HorizontalAlignment=HorizontalAlignment.Center;
					}
					for(int j=0;j<=t.クyesno[i].Count-1;j++){
						Grid c=new Grid();{
							c.Width=32;
							c.Height=32;
							c.Background=t.クyesno[i][j]?_alives:_deads;
						}
						r.Children.Add(c);
					}
					t.show_grid.Children.Add(r);
				}
			}

			/// <summary>
			/// Removes the top (true) or bottom row if it has no live cell, then recurses until a
			/// row with a live cell is reached or no rows are left. A null row counts as dead and
			/// is removed.
			/// </summary>
			public static void delete_row(doing_3 t,bool topTRUEbottomFALSE)
			{
				if(t.クyesno==null || 1>t.クyesno.Count){
					return;
				}

				if(topTRUEbottomFALSE){
					for(int i=0;t.クyesno[0]!=null && i<=t.クyesno[0].Count-1;i++){
						if(t.クyesno[0][i]){//生
							return;
						}
					}
					t.クyesno.RemoveAt(0);
				}else{
					for(int i=0;t.クyesno[t.クyesno.Count-1]!=null && i<=t.クyesno[t.クyesno.Count-1].Count-1;i++){
						if(t.クyesno[t.クyesno.Count-1][i]){//生
							return;
						}
					}
					t.クyesno.RemoveAt(t.クyesno.Count-1);
				}

				delete_row(t,topTRUEbottomFALSE);
			}

			/// <summary>
			/// Stops if any row is null or empty. Otherwise it removes the first (true) or last
			/// cell of every row while that whole column is dead, recursing each time.
			/// </summary>
			public static void delete_column(doing_3 t,bool leftTRUErightFALSE)
			{
				if(t.クyesno==null || 1>t.クyesno.Count){
					return;
				}

				for(int i=0;i<=t.クyesno.Count-1;i++){
					if(t.クyesno[i]==null || 1>t.クyesno[i].Count){
						return;
					}
				}

				if(leftTRUErightFALSE){
					for(int i=0;i<=t.クyesno.Count-1;i++){
						if(t.クyesno[i][0]){//生
							return;
						}
					}
					for(int i=0;i<=t.クyesno.Count-1;i++){
						t.クyesno[i].RemoveAt(0);
					}
				}else{
					for(int i=0;i<=t.クyesno.Count-1;i++){
						if(t.クyesno[i][t.クyesno[i].Count-1]){//生
							return;
						}
					}
					for(int i=0;i<=t.クyesno.Count-1;i++){
						t.クyesno[i].RemoveAt(t.クyesno[i].Count-1);
					}
				}

				delete_column(t,leftTRUErightFALSE);
			}

			/// <summary>
			/// Pads one dead row above and below and one dead column on each side so cells just
			/// outside the pattern can be born; a 1x3 row becomes 3x5.
			/// </summary>
			public static void クyesnoTOnextcell(doing_3 t)
			{
				t.クyesno.Insert(0,new List<bool>());
				t.クyesno.Add(new List<bool>());

				// The new top row copies the width of the old first row, now at index 1.
				while(1<=t.クyesno.Count && t.クyesno[0].Count!=t.クyesno[1].Count){
					t.クyesno[0].Add(false);
				}

				while(1<=t.クyesno.Count && t.クyesno[t.クyesno.Count-1].Count!=t.クyesno[0].Count){
					t.クyesno[t.クyesno.Count-1].Add(false);
				}

				for(int i=0;i<=t.クyesno.Count-1;i++){
					t.クyesno[i].Insert(0,false);
					t.クyesno[i].Add(false);
				}

				// Draws the padded grid before it is replaced.
				show_クyesno(t);

				// Counts live cells among the eight neighbours, skipping those past an edge, so
				// there is no wrap-around. Column bounds use row i's length, which relies on all
				// rows having equal width.
				int[][] _neighbours=new int[t.クyesno.Count][];{
					for(int i=0;i<=_neighbours.Length-1;i++){
						_neighbours[i]=new int[t.クyesno[i].Count];
					}

					for(int i=0;i<=_neighbours.Length-1;i++){
						for(int j=0;j<=_neighbours[i].Length-1;j++){
							int k=0;

							if(i!=0){
								if(j!=0 && t.クyesno[i-1][j-1]){
									k++;
								}
								if(t.クyesno[i-1][j]){
									k++;
								}
								if(j!=t.クyesno[i].Count-1 && t.クyesno[i-1][j+1]){
									k++;
								}
							}

							if(j!=0 && t.クyesno[i][j-1]){
								k++;
							}
							if(j!=t.クyesno[i].Count-1 && t.クyesno[i][j+1]){
								k++;
							}

							if(i!=_neighbours.Length-1){
								if(j!=0 && t.クyesno[i+1][j-1]){
									k++;
								}
								if(t.クyesno[i+1][j]){
									k++;
								}
								if(j!=t.クyesno[i].Count-1 && t.クyesno[i+1][j+1]){
									k++;
								}
							}

							_neighbours[i][j]=k;
						}
					}
				}

				List<List<bool>> _c=new List<List<bool>>();{
						for(int i=0;i<=t.クyesno.Count-1;i++){
							_c.Add(new List<bool>());

							for(int j=0;j<=t.クyesno[i].Count-1;j++){
								if(t.クyesno[i][j]){
									//生きているセルが生き残る

									int _TtoTmin=strTOint(t.input_TtoT_min.Text,0);
									int _TtoTmax=strTOint(t.input_TtoT_max.Text,8);
									// A live cell survives when its count lies within the survival
									// bounds; with bounds 2 to 3, a cell with 4 neighbours dies.
									if(_TtoTmin<=_neighbours[i][j] && !(_neighbours[i][j]>_TtoTmax)){
										_c[i].Add(true);
									}else{
										_c[i].Add(false);
									}

								}else{
									//死んでいる（非リア充的な）セルが生かされる

									int _FtoTmin=strTOint(t.input_FtoT_min.Text,0);
									int _FtoTmax=strTOint(t.input_FtoT_max.Text,8);
									// A dead cell is born when its count lies within the birth
									// bounds; with bounds 3 to 3, exactly three neighbours give a
									// birth.
									if(_FtoTmin<=_neighbours[i][j] && !(_neighbours[i][j]>_FtoTmax)){
										//リア充が増える

										_c[i].Add(true);
									}else{
										//リア充が増えない

										_c[i].Add(false);
									}

								}
							}
						}
					}

				// Crops rows before columns. If every cell died, the rows are emptied and
				// delete_column returns at once.
				t.クyesno=_c;

				delete_row(t,true);
				delete_row(t,false);
				delete_column(t,true);
				delete_column(t,false);

				show_クyesno(t);
						
			}
		}
	}
}
