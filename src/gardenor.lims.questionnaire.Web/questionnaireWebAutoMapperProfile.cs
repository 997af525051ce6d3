/*
 * Maps a stored question onto the edit form and onto the shared inputs, and maps an edited form
 * back onto the create-update input.
 */
using AutoMapper;
using gardenor.lims.questionnaire.Question;
using gardenor.lims.questionnaire.Web.Pages.questionnaire;

namespace gardenor.lims.questionnaire.Web;

public class questionnaireWebAutoMapperProfile : Profile
{
    public questionnaireWebAutoMapperProfile()
    {
        CreateMap<SurveyQuestionDto, EditTextInputViewModel>();
        CreateMap<SurveyQuestionDto, CommonBasicInputsDto>();
        CreateMap<EditTextInputViewModel, CreateUpdateSurveyQuestionDto>();
    }
}
