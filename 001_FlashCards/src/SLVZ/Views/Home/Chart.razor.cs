/*
 * Turns the quiz results in Grades into bar models once, at initialization, and the markup draws
 * one bar and one percent label per model in the same order. Each bar's top offset is 100 minus
 * its height, so every bar ends at the bottom.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using FlashCards.SLVZ.Models;


namespace FlashCards.SLVZ.Views.Home
{
    public partial class Chart : ComponentBase
    {
        [Parameter]
        public List<GradeItem> Grades { get; set; }

        [Inject]
        private IJSRuntime Js { get; set; }

        private List<ChartModel> Models = new List<ChartModel>();

        protected override void OnInitialized()
        {
            Models.Clear();

            // Grades must be non-null here. With no results, seven bars at 1% height and top 100%
            // are shown, each labelled 0%.
            if(Grades.Count() == 0)
                for (int i = 0; i < 7; i++)
                    Models.Add(new ChartModel()
                    {
                        Grade = 0,
                        Height = "height:1%;",
                        Percent = "0%",
                        Top = "top:100%;"
                    });
            else
                foreach (var grade in Grades)
                {
                    // Each correct answer counts five percent: 12 answers give height 60%, label
                    // 60% and top 40%.
                    Models.Add(new ChartModel()
                    {
                        Grade = grade.CurrectAnswars,
                        Height = $"height:{grade.CurrectAnswars * 5}%;",
                        Percent = $"{grade.CurrectAnswars * 5}%",
                        Top = $"top:{100 - grade.CurrectAnswars * 5}%;"
                    });
                }

            StateHasChanged();
        }
    }
}
