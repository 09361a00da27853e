/*
 * Static factory methods build SubForm screens, and instance methods handle their touch input and
 * menu drawing. Each factory sets a numeric type_, a zero position and selection, and a TextLayout
 * with the same size, speed, color and line spacing. Some factories also fill static state that
 * the screen then reads: the summon roll, the ranking scores, or resets of paging and sorting
 * flags. Touch controls are identified by ids whose upper 16 bits pick the control and whose lower
 * bits carry a row index. DrawMenu registers 0xD0000|i, and GetTouchValue/SetTouchValue mask the
 * id back to 0xD0000 before mapping it onto fields. OnTouchCamera turns raw touch events into drag
 * scrolling for the type 23 list, a second-tap drop of the armed item, and tab selection for type
 * 28.
 */
using main;
using bririlin.unity.ui;
using bririlin.unity.util;
using Assets.Scripts.data;


namespace form
{
	public partial class SubForm : MyFormBase
	{

		#region "ダンジョン計算用"
		/// <summary>
		/// Creates the summon screen and decides the summon outcome when the form is made, not when
		/// it is shown. tCost goes on the instance. The probability and the success flag go into
		/// static fields, so any later summon form overwrites them.
		/// </summary>
		public static SubForm MakeSummonAnimalForm(int tCost)
		{
			SubForm subForm = new SubForm();
			
			subForm.type_ = TYPE_SUMMON_ANIMAL;
			subForm.x_ = 0;
			subForm.y_ = 0;
			
			
			subForm.select_ = 0;
			subForm.nowUseAnimalMedal_ = tCost;
                
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172,60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7,7,7));
			subForm.textLay_.SetLineSpace(4);
                
			// Recalculates the area sums for the current summon area before the probability is
			// looked up for the same area.
			CulcSetAreaSum(nowSummonAreaProductId_);
			
			int prob = GetCulcSummonAnimalProbFromArea(nowSummonAnimal_,GameForm.GetAreaKindFromProductId(nowSummonAreaProductId_));
			nowAnimalSummonProb_ = prob;
			// One roll against prob gives the base result. The checks below can only turn a
			// failure into a success, never the other way.
			if(AppData.GetInstance().RandPer(prob))
			{
				nowSummonAnimalSuccess_ = true;
			}
			else
			{
				nowSummonAnimalSuccess_ = false;
			}

			// When CheckFlagAndExe(2) returns true, success is forced whatever the roll was.
			if(AppData.CheckFlagAndExe(2))
			{
				nowSummonAnimalSuccess_ = true;
			}

			// State 2 forces success once and moves rabbitCome_ to 3, so the next summon goes back
			// to the normal roll unless the state is set to 2 again.
			if(GameForm.rabbitCome_ == 2)
			{
				GameForm.rabbitCome_ = 3;
				nowSummonAnimalSuccess_ = true;
			}

			

			
            //動物の変化計算
            tChangeAnimalId_ = -1;
            // An id and time of -1 and a count of 0 reset the animal-change tracking, so nothing
            // is carried over from an earlier summon.
            tChangeAnimalTime_ = -1;
            tChangeAnimalCount_ = 0;
			
			return subForm;
		}



		/// <summary>
		/// Same as MakeSummonAnimalForm except for type_. Any change to the roll or its overrides
		/// has to be made in both methods to keep them consistent.
		/// </summary>
		public static SubForm MakeSummonAnimalDefForm(int tCost)
		{
			SubForm subForm = new SubForm();
			
			subForm.type_ = TYPE_SUMMON_ANIMAL_DEF;
			subForm.x_ = 0;
			subForm.y_ = 0;
			
			
			subForm.select_ = 0;
			subForm.nowUseAnimalMedal_ = tCost;
                
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172,60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7,7,7));
			subForm.textLay_.SetLineSpace(4);
                
			CulcSetAreaSum(nowSummonAreaProductId_);
			
			int prob = GetCulcSummonAnimalProbFromArea(nowSummonAnimal_,GameForm.GetAreaKindFromProductId(nowSummonAreaProductId_));
			nowAnimalSummonProb_ = prob;
			if(AppData.GetInstance().RandPer(prob))
			{
				nowSummonAnimalSuccess_ = true;
			}
			else
			{
				nowSummonAnimalSuccess_ = false;
			}

			if(AppData.CheckFlagAndExe(2))
			{
				nowSummonAnimalSuccess_ = true;
			}

			if(GameForm.rabbitCome_ == 2)
			{
				GameForm.rabbitCome_ = 3;
				nowSummonAnimalSuccess_ = true;
			}

			

			
            //動物の変化計算
            tChangeAnimalId_ = -1;
            tChangeAnimalTime_ = -1;
            tChangeAnimalCount_ = 0;
			
			return subForm;
		}

		// 動物呼び選択画面
		public static SubForm MakeAnimalSummonSelectForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_SUMMON_ANIMAL_SELECT;
			subForm.x_ = 0;
			subForm.y_ = 0;
			//キーパッド
			subForm.select_ = 0;      
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172,60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7,7,7));
			subForm.textLay_.SetLineSpace(4);
			//動物呼び寄せのために再計算
			CulcSetAreaSum(nowSummonAreaProductId_);
			
			// Fetches the summon categories for the current area, sorted, right after the area
			// sums are refreshed above.
			animalSummonDataAll_ = GameForm.GetSortSummonAnimalCategory(nowSummonAreaProductId_);

			// Fills exactly four category slots with GetSummonAnimalKindAmount(0..3).
			// summonAnimalCategoryProbAll_ needs at least four elements or this throws.
			for(int i = 0 ; i < 4 ; i ++)
			{
				summonAnimalCategoryProbAll_[i] = GameForm.GetSummonAnimalKindAmount(i);
			}

			return subForm;
		}
		
		/// <summary>
		/// Differs from MakeAnimalSummonSelectForm only in type_. SetTouchValue with control
		/// 0x200000 chooses between the two: value 0 pushes this one, value 1 the other.
		/// </summary>
		public static SubForm MakeAnimalSummonDefSelectForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_SUMMON_ANIMAL_DEF_SELECT;
			subForm.x_ = 0;
			subForm.y_ = 0;
			//キーパッド
			subForm.select_ = 0;      
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172,60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7,7,7));
			subForm.textLay_.SetLineSpace(4);
			//動物呼び寄せのために再計算
			CulcSetAreaSum(nowSummonAreaProductId_);
			
			animalSummonDataAll_ = GameForm.GetSortSummonAnimalCategory(nowSummonAreaProductId_);

			for(int i = 0 ; i < 4 ; i ++)
			{
				summonAnimalCategoryProbAll_[i] = GameForm.GetSummonAnimalKindAmount(i);
			}

			return subForm;
		}

		/// <summary>
		/// Needs no area recalculation, unlike the select forms. Only the text layout is set up.
		/// </summary>
		public static SubForm MakeAnimalSummonMenuForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_SUMMON_ANIMAL_MENU;
			subForm.x_ = 0;
			subForm.y_ = 0;
			//キーパッド
			subForm.select_ = 0;      
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172,60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7,7,7));
			subForm.textLay_.SetLineSpace(4);

			return subForm;
		}

		public static SubForm MakeItemListForm()
		{
			SubForm subForm = new SubForm();

			subForm.type_ = TYPE_ITEM_LIST;
			subForm.x_ = 0;
			subForm.y_ = 0;
			
			subForm.select_ = 0;      
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172,60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7,7,7));
			subForm.textLay_.SetLineSpace(4);

			return subForm;
		}

		/// <summary>
		/// When arg is not null it is substituted into eventText first. The result is split on tabs
		/// into pages, and page 0 is shown at once. comeKind must be a valid index into
		/// zukanAnimal_, because that entry is set to true here.
		/// </summary>
		public static SubForm MakeNewComerForm(string eventText, string arg, int comeKind)
		{
			if(arg != null)
			{
				eventText = StringUtil.Replace(eventText, arg);
			}

			SubForm subForm = new SubForm();

			comeAnimalKind_ = comeKind;
			GameForm.zukanAnimal_[comeKind] = true;

			subForm.talkArg_ = arg;

			subForm.type_ = 26;
			subForm.x_ = 0;
			subForm.y_ = 0;
			
			subForm.select_ = 0;      
			// For eventText "A\tB", textAry_ gets the pieces returned for the tab separator, and
			// textIdx_ 0 selects the first one for display.
			subForm.textAry_ = StringUtil.Split(eventText, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172,60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7,7,7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(subForm.textAry_[subForm.textIdx_]);

			subForm.eventAnim_ = new int[4]; // sound 1-char info 2-fade in 3-next talk 4-camera

			return subForm;
		}

		/// <summary>
		/// Computes eight value/score pairs into static fields when the form is created, so the
		/// screen shows scores taken at that moment.
		/// </summary>
		public static SubForm MakeRankingSaitenForm()
		{
			SubForm subForm = new SubForm();

			subForm.talkArg_ = string.Empty;

			subForm.type_ = 25;
			subForm.x_ = 0;
			subForm.y_ = 0;
			
			subForm.select_ = 0;      
			subForm.textAry_ = StringUtil.Split("ダミーテキスト", "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172,60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7,7,7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(subForm.textAry_[subForm.textIdx_]);

			subForm.eventAnim_ = new int[4]; // sound 1-char info 2-fade in 3-next talk 4-camera

			// CulcConcPointList runs first, before the GetConcEvaVal_* reads below.
			GameForm.CulcConcPointList();

			int humanLvSum = GameForm.GetAllHumanLvSum();
			int animalLvSum = GameForm.GetAllAnimalLvSum();
			int chipLvSum = 0;
			// Adds Lv+1 for each chip where GetLockChip(i) is true. The +1 makes a level-0 chip
			// still count: chips at levels 0 and 2 give 1+3 = 4. allChips_ is indexed with the
			// same i as lockChipList_.
			for(int i = 0 ; i < GameForm.lockChipList_.Length ; i ++)
			{
				if(GameForm.GetLockChip(i))
				{
					data.Chip chip = GameForm.allChips_.ElementAt(i);
					chipLvSum += chip.GetLv()+1;
				}
			}
			int money = GameForm.GetAllHumanIncome();
			allHumanIncomeSum_ = money;
			Log.Print("allHumanIncomeSum : " +  money);
			// The count is cast to int, so a value above int.MaxValue would not be kept as is.
			cont_value_1 = (int)AppData.GetInstance().secureUserCount_;
			cont_value_2 = humanLvSum;
			cont_value_3 = animalLvSum;
			cont_value_4 = chipLvSum;
			cont_point_1 = GetCulcPoint_1(cont_value_1);
			cont_point_2 = GetCulcPoint_2(cont_value_2);
			cont_point_3 = GetCulcPoint_3(cont_value_3);
			cont_point_4 = GetCulcPoint_4(cont_value_4);
			cont_value_5 = GameForm.GetConcEvaVal_SCENE();
			cont_value_6 = GameForm.GetConcEvaVal_FUN();
			cont_value_7 = GameForm.GetConcEvaVal_HEAL();
			cont_value_8 = money;
			cont_point_5 = GetCulcPoint_5(cont_value_5);
			cont_point_6 = GetCulcPoint_6(cont_value_6);
			cont_point_7 = GetCulcPoint_7(cont_value_7);
			cont_point_8 = GetCulcPoint_8(cont_value_8);

			// The first sum covers points 1–4 only and is also copied into addRestPoint. sum2 adds
			// points 5–8: points 10, 20, 30, 40 give 100, and with 5, 6, 7, 8 added sum2 is 126.
			cont_point_sum = cont_point_1+cont_point_2+cont_point_3+cont_point_4;
			addRestPoint = cont_point_sum;
			cont_point_sum2 = cont_point_sum+cont_point_5+cont_point_6+cont_point_7+cont_point_8;
			return subForm;
		}

		public static SubForm MakeRankingForm()
		{
			SubForm subForm = new SubForm();

			subForm.talkArg_ = string.Empty;
			
			subForm.type_ = TYPE_RANKING;
			subForm.x_ = 0;
			subForm.y_ = 0;
			
			subForm.select_ = 0;      
			subForm.textAry_ = StringUtil.Split("ダミーテキスト", "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172,60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7,7,7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(subForm.textAry_[subForm.textIdx_]);

			subForm.eventAnim_ = new int[4]; // sound 1-char info 2-fade in 3-next talk 4-camera

			return subForm;
		}
		#endregion

		#region "アクセサリ" // タロットカードアミュレットのやつ

		/// <summary>
		/// Works like MakeNewComerForm but for a band. It stores the kind and a new Band(bandKind)
		/// in static fields and sets jingleReserv_ to 20.
		/// </summary>
		public static SubForm MakeBandForm(string eventText, string arg, int bandKind)
		{
			if(arg != null)
			{
				eventText = StringUtil.Replace(eventText, arg);
			}

			SubForm subForm = new SubForm();

			comeBandKind_ = bandKind;
			nowComeBand_ = new Band(bandKind);

			subForm.talkArg_ = arg;

			subForm.type_ = 53;
			subForm.x_ = 0;
			subForm.y_ = 0;
			
			subForm.select_ = 0;      
			subForm.textAry_ = StringUtil.Split(eventText, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172,60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7,7,7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(subForm.textAry_[subForm.textIdx_]);

			subForm.eventAnim_ = new int[4]; // sound 1-char info 2-fade in 3-next talk 4-camera

			jingleReserv_ = 20;

			
			return subForm;
		}


        #endregion "アクセサリ" // タロットカードアミュレットのやつ

        #region "アイテム"
        /// <summary>
        /// Keeps the item id in the static compInfoItemId_ for the screen to read. pageAdjust_ -1
        /// resets the paging adjustment.
        /// </summary>
        public static SubForm MakeItemCompositionInfoForm(int id)
		{
			SubForm subForm = new SubForm();
			
			subForm.type_ = 21;
			subForm.x_ = 0;
			subForm.y_ = 0;
			
			subForm.select_ = 0;      
			subForm.textAry_ = StringUtil.Split("ああああ", "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172,60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7,7,7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText("ああああ");
			subForm.eventAnim_ = new int[4]; // sound 1-char info 2-fade in 3-next talk 4-camera

			compInfoItemId_ = id;
                
			pageAdjust_ = -1;
			
			return subForm;
		}
		
		/// <summary>
		/// Type 23 is the list screen whose dragging and item drops OnTouchCamera handles. It also
		/// resets the chip tab to 0 and asks for the build list to be sorted again.
		/// </summary>
		public static SubForm MakeMakeForm()
		{
			SubForm subForm = new SubForm();
			
			subForm.type_ = 23;
			subForm.x_ = 0;
			subForm.y_ = 0;
			
			subForm.select_ = 0;      
			subForm.textAry_ = StringUtil.Split("ああああ", "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172,60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7,7,7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText("ああああ");
			subForm.eventAnim_ = new int[4]; // sound 1-char info 2-fade in 3-next talk 4-camera
                
			pageAdjust_ = -1;
			
			GameForm.tabChipSelect_ = 0;
                
			GameForm.sortBuildListFlag_ = true;
			
			return subForm;
		}

		/// <summary>
		/// The same pageAdjust_ reset as the other item screens, under type 22.
		/// </summary>
		public static SubForm MakeHaveItemForm()
		{
			SubForm subForm = new SubForm();
				
			subForm.type_ = 22;
			subForm.x_ = 0;
			subForm.y_ = 0;
			
			subForm.select_ = 0;      
			subForm.textAry_ = StringUtil.Split("ああああ", "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172,60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7,7,7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText("ああああ");
			subForm.eventAnim_ = new int[4]; // sound 1-char info 2-fade in 3-next talk 4-camera

                
			pageAdjust_ = -1;
			
			return subForm;
		}
		#endregion

		/// <summary>
		/// Dungeon result screen (type 9). It has no text set up front, unlike the event forms.
		/// </summary>
		public static SubForm MakeDangeonResult()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 9;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;      
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172,60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7,7,7));
			subForm.textLay_.SetLineSpace(4);
			subForm.eventAnim_ = new int[4]; // sound 1-char info 2-fade in 3-next talk 4-camera
			return subForm;
		}
		
		/// <summary>
		/// Dungeon select screen (type 10), built the same way as the result screen.
		/// </summary>
		public static SubForm MakeDangeonSelect()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 10;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;      
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172,60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7,7,7));
			subForm.textLay_.SetLineSpace(4);
			subForm.eventAnim_ = new int[4];// sound 1-char info 2-fade in 3-next talk 4-camera
			return subForm;
		}

		/// <summary>
		/// Copies a Vector of JInteger into an int array of the same size. An empty vector gives an
		/// empty array. Any element that is not a JInteger makes the cast throw.
		/// </summary>
		public static int[] IntegerVectorToIntAry(java.util.Vector ary)
		{
			int[] res = new int[ary.Size()];
			for(int i = 0; i < res.Length; ++i)
			{
				res[i] = ((java.lang.JInteger)ary.ElementAt(i)).IntValue();
			}
			return res;
		}
		/// <summary>
		/// Passes this form and its loopCounter_ to apdat_.DrawCommand along with the caller's
		/// arguments, and returns that call's result.
		/// </summary>
		public int[] DrawCommand(Graphics g,string str,int x,int y,int anchor,bool active,int margin,bool cursor)
		{
			return apdat_.DrawCommand(g,str,x,y,anchor,active,margin,cursor,this, loopCounter_);
		}
		
		/// <summary>
		/// Masking keeps only the control id: 0xD0003 becomes 0xD0000 and returns select_. Ids
		/// 0x1A0000, 0x1B0000, 0x130000 and 0x200000 always report 0. Unknown ids go to the base
		/// with the masked type, not the original.
		/// </summary>
		public override int GetTouchValue(int type,int index)
		{
			type = (int)(type & 0xffff0000L);
			switch(type)
			{
			case 0x40000:
				return scrollValue_;
			case 0x20000:
				return select_;
			case 0xD0000:
				return select_;
			case 0x30000:
				return select_;
			case 0x110000:
				return equipSelect_;
			case 0x140000:
				return select_;
			case 0x150000:
				return GameForm.tabChipSelect_;
			case 0x160000:
				return subInfoSelect_;
			case 0x190000:
				return animalSortType_;
            case 0x1A0000:
                return 0;
            case 0x1B0000:
                return 0;
            case 0x130000:
                return 0;
			case 0x200000:
				return 0;
			default:
				return base.GetTouchValue(type,index);
			}
		}


        /// <summary>
        /// Control ids are masked as in GetTouchValue, so the row index in the low bits is dropped.
        /// For row selections the row index is expected to arrive in value.
        /// </summary>
        public override void SetTouchValue(int type,int value)
        {
            type = (int)(type & 0xffff0000L);
            switch (type)
            {
                case 0x40000:
                    scrollValue_ = value;
                    break;
                case 0x20000:
                    select_ = value;
                    break;
                case 0xD0000:
                    showMainMenuVal_ = value;
					select_ = value;
					showSubMenuVal_ = -1;
					// Choosing row 0 while gameNow_ is set clears the selection, switches to build
					// mode and pops this form instead of opening a menu.
					if (value == 0 && GameForm.gameNow_) // 地図TOP
					{
						select_ = -1;
						showMainMenuVal_ = -1;
						GameForm.ToBuildMode();
						Pop();
					}
                    break;
                case 0x30000:
                    // Keeps the static copy in step with the instance field.
                    selMenu_ = value;
					staticSelMenu_ = value;
                    break;
                case 0x110000:
                    equipSelect_ = value;
                    break;
                case 0x140000:
					// 9999 means no item: the selection is cleared without arming anything.
					if(value != 9999)
					{
						GameForm.makeInfoDrag_ = true;
						if(notDragNow_)
						{
							GameForm.makeInfoDrag_ = false;
						}
						// Resetting oldEx to int.MaxValue stops the next camera event from working
						// out a slide from a stale x.
						oldEx = int.MaxValue;
						// Picking the same item twice in a row arms it in readyValue_. On release,
						// case 1 of OnTouchCamera drops the item only if the touched row still
						// matches readyValue_.
						if(value == GameForm.preSelect_)
						{
							readyValue_ = value;
						}

						GameForm.preSelect_ = value;
                    
						select_ = value;
					}
					else
					{
						select_ = -1;
					}

					enableCursorMove_ = false;
					GameForm.culcSettablePosFlag_ = true;

                    break;
                case 0x150000:
                    GameForm.tabChipSelect_ = value;
                    // Switching tab sorts the info list again right away, before the tab-5 check
                    // below.
                    SortInfoList();
                    // 施設を離れると素材に変わる処理
                    if (GameForm.tabChipSelect_ == 5)
                    {
                        GameForm.buildSelect_ = 0;
                    }
                    break;
                case 0x160000:
                    subInfoSelect_ = value;
                    break;
                case 0x190000:
                    // Choosing a sort order closes the sort menu and flags both the list sort and
                    // the settable-position calculation to run again.
                    animalSortType_ = value;
                    showSortMenu_ = false;
                    GameForm.sortBuildListFlag_ = true;
                    GameForm.culcSettablePosFlag_ = true;
                    break;
                case 0x1A0000:
                    showMainMenuVal_ = value;
                    showSubMenuVal_ = -1;
                    break;
                case 0x1B0000:
                    showSubMenuVal_ = value;
                    break;
                case 0x130000:
                    GameForm.digFrame_ = value;
                    break;
                case 0x1D0000:
                    // Value 0 turns the menu on; any other value turns it off.
                    if (value == 0)
                    {
                        GameForm.menuOnOff_ = true;
                    }
                    else
                    {
                        GameForm.menuOnOff_ = false;
                    }
                    break;
				case 0x200000:
					// Values other than 0 and 1 push nothing.
					if(value == 0) // 常設ページ
					{
						Push(MakeAnimalSummonDefSelectForm());
					}

					if(value == 1) // イベントページ
					{
						Push(MakeAnimalSummonSelectForm());
					}
					break;
                default:
                    base.SetTouchValue(type, value);
                    break;
            }
        }

        /// <summary>
        /// Only component id 17 is handled: it goes to OnTouchCamera and the method returns false.
        /// Every other component returns true without being handled.
        /// </summary>
        public override bool OnTouchEvent(bririlin.unity.surface.TouchEvent e)
        {
            if (e.component.id == 17)
            {
                OnTouchCamera(e.type, e.component.value, e);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Handles camera touches in three steps: drag handling for type 23, tab hit-testing for
        /// type 28, and then a switch on the event type.
        /// </summary>
        public void OnTouchCamera(int type,int v,bririlin.unity.surface.TouchEvent e)
        {
			notDragNow_ = false;
            int ux = e.x;
            int uy = e.y;
			// In type 23, newEx is the current x and oldEx the x from the previous event. The
			// slide is their difference and is taken off makeInfoScroll_.
			if(type_ == 23)
			{
				newEx = e.x;
				int newuy = e.y - typeMakeOffY_;
				if(type == 8 || type == 0 || type == 4 || type == 7)
				{
					// typeMakeOffY_ is taken off the y first. Touches above the bottom 126 pixels
					// of the screen stop list dragging and allow the cursor to move instead.
					if(newuy < GameForm.height_ - 126)
					{
						notDragNow_ = true;
						enableListDrag_ = false;
						enableCursorMove_ = true;
					}
					else
					{
						if(enableListDrag_)
						{
							nowSlide_ = newEx - oldEx;
						}
						
						if(select_ == -1)
						{
							enableCursorMove_ = false;
						}
					}
                    
					// スリープとか行くとゲージとびとびになるのでキャンセル条件入る
					if(nowSlide_ > 100000 || nowSlide_ < -100000)
					{
						nowSlide_ = 0;
					}
					
					// The slide is applied only when a real previous x exists. It is applied once
					// while nowSlideDone_ is false, and nowSlideDone_ is then set.
					if(oldEx != int.MaxValue)
					{
						if(!nowSlideDone_)
						{
							GameForm.makeInfoScroll_ -= (int)nowSlide_;
							nowSlideDone_ = true;
						}
					}
					
					
					showScrollAnounce_ = false;
				}
				oldEx = newEx;
			}
			
			// The type 28 tab strip is 38 pixels high and starts at 5+nowTabOrgY_. For example, x
			// 100 is past 77 but not past 154, so it picks tab 1. Each tab change resets the
			// scroll.
			if(type_ == 28)
			{
				int LEFT_X = 77;
				int RIGHT_X = WALL_RIGHT_X;
				int MIDDLE_X = 154;
					
				int offy = 5+nowTabOrgY_;
				int subOffy = offy;
					
				int rectHeight = 38;

				if(uy >= subOffy && uy <= subOffy+rectHeight)
				{
					if(ux <= LEFT_X)
					{
						selMenu_ = 0;
						scrollValue_ = 0;
					}
					else if(ux <= MIDDLE_X)
					{
						selMenu_ = 1;
						scrollValue_ = 0;
					}
					else if(ux <= RIGHT_X)
					{
						selMenu_ = 2;
						scrollValue_ = 0;
					}
				}
			}
			
			switch(type)
            {
            // Category buttons span y from CATEGORY_BUTTON_Y to +45, both ends excluded. x in
            // [9,84) picks 0, x in [84, CATEGORY_BUTTON_3_X) picks 1, and anything from
            // CATEGORY_BUTTON_3_X on picks 2.
            case 0:
                {
                    if(type_ == 23)
					{
						if(uy > CATEGORY_BUTTON_Y && uy < CATEGORY_BUTTON_Y+45)
						{
							if(ux >= 9 && ux < 9+75)
							{
								selMenu_ = 0;
							}
							if(ux >= 84 && ux < CATEGORY_BUTTON_3_X)
							{
								selMenu_ = 1;
							}
							if(ux >= CATEGORY_BUTTON_3_X)
							{
								selMenu_ = 2;
							}
						}
					}
                    if (IsFrameSkipOKType())
                    {
						// Event 0 raises frameSkipSubForm_ to 2, or to 3 for type 52. Events 10, 3
						// and 1 put it back to 1.
						frameSkipSubForm_ = 2;
						if (type_ == 52)
						{
							frameSkipSubForm_ = 3;
						}
                    }
					
					if(type_ == TYPE_CONCOUR)
					{
						concourTurbo_ = true;
					}

                }break;

            case 8:
                {
					//使われていない
                }break;
            case 10:
                {
					if(type_ == TYPE_CONCOUR)
					{
						concourTurbo_ = false;
					}
                    if (IsFrameSkipOKType())
                    {
						frameSkipSubForm_ = 1;
                    }
                }break;
            case 3:
                {
					if(type_ == TYPE_CONCOUR)
					{
						concourTurbo_ = false;
					}
                    if (IsFrameSkipOKType())
                    {
						frameSkipSubForm_ = 1;
                    }
                }break;

            case 5:
				{
                }break;

            case 1:
                {
					// invalidTouch_ absorbs exactly one event of this type and then clears itself.
					if(invalidTouch_)
					{
						invalidTouch_ = false;
					}
					else
					{
						if (IsFrameSkipOKType())
						{
							frameSkipSubForm_ = 1;
						}

						if(type_ == 23)
						{
							// Clears all drag state so that the next drag starts fresh.
							InitTouchObject();
							
							GameForm.makeInfoDrag_ = false;
							newEx = int.MaxValue;
							oldEx = int.MaxValue;
							nowSlideReduce_ = true;
							enableListDrag_ = true;
								
								
							int selectReady = -1;
							// ssel moves the touch y into list coordinates by taking off the form
							// offset and a 48-pixel header.
							int ssel = e.y - typeMakeOffY_ - 48; //選択ポインタ速度用計算
							// Tabs 0–3 use list kind 2, tab 4 uses kind 1 and tab 6 uses kind 3.
							// On other tabs selectReady stays -1, so any armed item is disarmed.
							if(GameForm.tabChipSelect_ <= 3 )
							{
								selectReady = GameForm.GetTouchListSelect(2,e.x,ssel,false);
							}else if(GameForm.tabChipSelect_ == 4)
							{
								selectReady = GameForm.GetTouchListSelect(1,e.x,ssel,false);
							}
							else if(GameForm.tabChipSelect_ == 6)
							{
								selectReady = GameForm.GetTouchListSelect(3,e.x,ssel,false);
							}
							// The drop happens only when the release lands on the armed row.
							// Otherwise readyValue_ is cleared and the player has to arm the item
							// again.
							if(selectReady == readyValue_ && readyValue_ != -1)
							{
								select_ = readyValue_;
								
								
								int shootType = 34;
								SetShootX(shootType);
								
								DropObject();
								
								// A level-up display that is already showing is restarted at 40.
								if(showLvupStatus_ > 0)
								{
									showLvupStatus_ = 40;
								}
							}
							else
							{
								readyValue_ = -1;
							}
						}
					}
                }break;
            }
        }
        /// <summary>
        /// Links the submenu to this form and its row, so UpdateMenuLayout can place it next to
        /// that row.
        /// </summary>
        public SubForm MakeSubMenu(int type, int x, int y, int menuIndex)
        {
            SubForm _subMenu = new SubForm(type, x, y);
            _subMenu.submenuParent_ = this;
			_subMenu.submenuIndex_ = menuIndex;
            return _subMenu;
        }

        /// <summary>
        /// Chooses a row height of 24 or 26 from the height the menu has. In pad mode 2 the space
        /// is reduced by 44*padScale/viewScale+10: with ratios 2 and 1 that is 98 pixels.
        /// </summary>
        public void UpdateMenuLayout()
        {
			int viewHeight = view_.GetGameHeight();
            if (pad_.GetMode() == 2)
            {
                viewHeight -= (int)(44 * pad_.GetScaleRatio() / view_.GetScaleRatio() + 10);
            }if (submenuParent_  != null)
            {
                // A submenu checks the parent's y plus 25 per parent row. A top menu checks its
                // own y plus 26 per row. Either one overflowing the view gives 24.
                if (viewHeight < submenuParent_.y_ + submenuParent_.menus_.Length * 25)
                {
                    menuHeight_ = 24;
                }
                else
                {
                    menuHeight_ = 26;
                }
                
            }
            else
            {
                if (viewHeight < y_ + menus_.Length * 26)
                {
                    menuHeight_ = 24;
                }
                else
                {
                    menuHeight_ = 26;
                }
            }

			if(submenuParent_ != null)
			{
				// Rows overlap by one pixel, so index 3 with height 26 puts the submenu at parent
				// y+75.
				y_ = submenuParent_.y_ + submenuIndex_ * (menuHeight_ - 1);
			}
        }

		public object[] GetNotes()
		{
			object[] notes = null;
			if(Jp())
			{
				return notes;
			}
			return notes;
		}
		/// <summary>
		/// Draws each menu row with its background, label, cursor and badge, and registers a touch
		/// area for it. type indexes maxWidthAry, so it must be 0 to 3. The graphics origin is set
		/// to 0,0 and restored at the end.
		/// </summary>
		private void DrawMenu(Graphics g,int type,int offBaseY)
		{
            int preOriginX = g.GetOriginX();
            int preOriginY = g.GetOriginY();

            int lineHeight = 24;
            // Taking the modulo wraps loop_ from int.MaxValue-1 to 0, so the increment never
            // overflows.
            loop_ = (loop_ + 1) % int.MaxValue;
            int[] maxWidthAry = new int[] { 82, 60, 42, 50 };
            int baseW = maxWidthAry[type];

			int offX = 0;
			int baseY = 0;
			
			g.SetOrigin(0,0);
			

			offX = 5;
			baseY = 30;

			int offX2 = offX;
			int baseY2 = baseY;

			// The main menu (type 1) moves down offBaseY rows plus 24 pixels and right 100. The
			// save menu moves right 50 and starts 30 pixels below mid-screen.
			if(type == 1) // main menu
			{
				baseY += (offBaseY * lineHeight)+24;
				offX += 100;
			}
			if(type_ == TYPE_SAVE_MENU)
			{
				offX += 50;
				baseY = (int)(GameForm.height_*0.5)+30;
			}
            for (int i = 0; i < menus_.Length; ++i)
            {
                int[] p = menus_[i];
                // The selected row uses background variant type*2 and other rows use type*2+1.
                int drawType = type * 2;
                int subDrawn = 0;
                if (i != select_)
                {
                    drawType += 1;
                }

                int fillY = baseY + lineHeight * i + subDrawn + 2;
                apdat_.resCom_.DrawSeb(g, offX+1, fillY, 53, drawType);

                int offX3 = offX + 10;

                if (type == 0)
                {
                    offX3 += 10;
                }
                int offY = baseY + 5 + lineHeight * i;

                int offX4 = offX3;
				int offY4 = offY + 1;
				
                // The text is grey-blue when p[1] is 0 and dark otherwise; the selected row is
                // white. The lock checks below come after this, so a locked selected row is still
                // grey.
                if (p[1] == 0)
                {
                    g.SetColor(Graphics.GetColorOfRGB(104, 120, 131));
                }
                else
                {
                    g.SetColor(Graphics.GetColorOfRGB(22,22,22));
                }
                if (i == select_)
                {
                    g.SetColor(Graphics.GetColorOfRGB(255,255,255));
                }
                int markKasan = 0;

                if (type == 1) //メイン
                {
                    markKasan = -5;
                }

                int offXMark = 10;

				if(type == 0)
				{
					offXMark = 0;
				}
				string dispstr = MENU_STR[p[0]];
				// Labels for features whose enable flag is off are shown as "????" in grey. The
				// MENU_STR[36] row is hidden only when flags 0, 1 and 2 are all off.
				if (dispstr == MENU_STR[34] && !GameForm.GetMenuEnableFlag(0))
				{
					dispstr = "????";
					g.SetColor(130,130,130);
				}
				if (dispstr == MENU_STR[35] && !GameForm.GetMenuEnableFlag(1))
				{
					dispstr = "????";
					g.SetColor(130,130,130);
				}
				if (dispstr == MENU_STR[37] && !GameForm.GetMenuEnableFlag(2))
				{
					dispstr = "????";
					g.SetColor(130,130,130);
				}
				if (dispstr == MENU_STR[20] && !GameForm.GetMenuEnableFlag(3))
				{
					dispstr = "????";
					g.SetColor(130,130,130);
				}
				if (dispstr == MENU_STR[2] && !GameForm.GetMenuEnableFlag(4))
				{
					dispstr = "????";
					g.SetColor(130,130,130);
				}
				if (dispstr == MENU_STR[27] && !GameForm.GetMenuEnableFlag(4))
				{
					dispstr = "????";
					g.SetColor(130,130,130);
				}
				if (dispstr == MENU_STR[36] &&
					!GameForm.GetMenuEnableFlag(0) &&
					!GameForm.GetMenuEnableFlag(1) &&
					!GameForm.GetMenuEnableFlag(2))
				{
					dispstr = "????";
					g.SetColor(130,130,130);
				}
				g.DrawString(dispstr, offX4 + markKasan + 32, offY4+3, 2);

                // The cursor appears only when this form is on top. It is drawn right of the row
                // when offX is below 120, and otherwise just left of it.
                if (i == select_ && apdat_.IsTopForm(this))
				{
					int kasan2 = 0;

					if(type == 2)
					{
						kasan2 = 3;
					}
                    if (offX < 120)
                    {
						apdat_.resCom_.seb[7].Draw(g, offX + 1 + baseW + 1 + kasan2, baseY + 5 + lineHeight * i+8, apdat_.resCom_.img, -1);
                    }
                    else
                    {
						apdat_.resCom_.seb[8].Draw(g, offX-2, baseY + 5 + lineHeight * i+8, apdat_.resCom_.img, -1);
                    }
                }

				// The 掲示板 row shows a badge when any new quest, research or investment exists. The
				// badge blinks, switching every 8 frames through loop_/8%2.
				if (MENU_STR[p[0]] == "掲示板" && GameForm.GetMenuEnableFlag(3))
				{
					if(GameForm.CheckNewQuestExist() || GameForm.CheckNewResearchExist() || GameForm.CheckNewInvestExist())
					{
						AppData.GetInstance().resCom_.DrawSeb(g, offX4 + offXMark - 14 - 3 - 2, offY4 - 3 + 1 - 2, 167, loop_ / 8 % 2);
					}
				}
				

                if (type == 0)
				{
					// Touch ids 0xD0000|i match the selection handling in SetTouchValue. Type 0
					// areas sit 2 pixels below the text line and other types 3 pixels above it.
					surface.GameView.AddTouch(g, 8, offX4 - 15, offY4 + 2, maxWidthAry[type], lineHeight, 0xD0000 | i,
					                          bririlin.unity.surface.TouchOption.Create().Margin(10, 10, 10, 10));
				}
                else
				{
                    surface.GameView.AddTouch(g, 9, offX4 - 15, offY4 - 3, maxWidthAry[type], lineHeight, 0xD0000 | i,
					                          bririlin.unity.surface.TouchOption.Create().Margin(10, 10, 10, 10));
				}
            }



            // For the main menu it also registers six touch areas, indices 0 to 5, at the left
            // column position from before the shift.
            if (type == 1)
            {
                for (int i2 = 0; i2 < 6; ++i2)
                {
					int offY2 = baseY2 + 5 + lineHeight * i2;
                    if (i2 == select_)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                    }

                    surface.GameView.AddTouch(g, 8, offX2 - 15, offY2, maxWidthAry[0], lineHeight, 0xD0000 | i2,
					                          bririlin.unity.surface.TouchOption.Create().Margin(10, 10, 10, 10));
                }
            }
			g.SetOrigin(preOriginX, preOriginY);
		}
		/// <summary>
		/// Calls the one-argument FrameMenu overload with -1.
		/// </summary>
		private int[] FrameMenu()
		{
			return FrameMenu(-1);
		}
    }
}
